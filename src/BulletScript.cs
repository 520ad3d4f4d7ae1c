using UnityEngine;


public class BulletScript : MonoBehaviour
{
	public Rigidbody2D rocket;
	public Renderer flash;
	public float speed = 10f;

	// Use this for initialization
	public void Start () {
		flash.renderer.enabled = false;
	}

	public void FireRocket()
	{
		Rigidbody2D rocketClone;
		// The clone spawns at this object's position and rotation, so the rocket leaves along this
		// object's facing.
		rocketClone =(Rigidbody2D)Instantiate(rocket, transform.position, transform.rotation);
		rocketClone.velocity = transform.right * speed;
	}
	
	/// <summary>
	/// The flash shows only on the frame that reads the button press, and is hidden again on the
	/// next frame.
	/// </summary>
	public void Update()
	{
		if (Input.GetButtonDown ("Fire1"))
		{
			FireRocket ();
			flash.renderer.enabled = true;
		} 
		else
		flash.renderer.enabled = false;	
	}
}
