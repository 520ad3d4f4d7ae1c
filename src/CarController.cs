/*
 * Drives a 2D car from the keyboard and ends the game when it stays upside down. Update first
 * advances the flip timer, then casts a short ray downward to set isgrounded and reads the body's
 * right axis to set on_roof. Those two flags choose between wheel drive with camera zoom, air
 * rotation and the R reset. FixedUpdate caps speed, collisions replace crates, and passing x 1000
 * on a track stores an unlock flag.
 */
using UnityEngine;

[System.Serializable]
public class CarController : MonoBehaviour {
	public  int zoom=16;
  	public  int normal=15;
  	public  float smooth=5;
	public GameObject agla_tyre;
	public GameObject pichla_tyre;

	public int power_force;
	public float distToGround=1;
	public float maxSpeed=200;
	public float Rotation=750;
	public  Transform car;
	public  Transform fwheel;
	public  Transform bwheel;
	public int power;
	public  int reverse;
	public bool on_roof;
	public bool  isgrounded;
	public  Transform raycast;
	public bool isRaycastDebug;
 	private Vector2 max;
	private float distance;
	public Vector2 force;
	private Vector3 trigfunction;

	public CameraScript cam_;
	public GameControl gameControl;
	private float resetTimer;
	public float resetTime=3;
	public GameObject  dummy;

	public  SpriteRenderer[] hide_parts;
	public  Transform crate;

	void Start () {
	  max.Set(8,8);
	  
	  cam_=(CameraScript)GameObject.FindGameObjectWithTag("MainCamera").GetComponent("CameraScript");
	  gameControl=(GameControl)GameObject.FindGameObjectWithTag("GameControl").GetComponent("GameControl");
	}
	void Check_If_Car_Is_Flipped(){
		// Local z angles strictly between 80 and 280, such as 180 upside down, count as flipped;
		// any upright frame resets the timer, so with resetTime 3 the game ends after over 3
		// unbroken seconds.
		if(!(transform.localEulerAngles.z<=80) && !(transform.localEulerAngles.z>=280))
		{
			resetTimer+=Time.deltaTime;
		}
		else
		{
			resetTimer=0;
		}

		if(resetTimer>resetTime)
		{
			gameControl.GameOver();
		    audio.Stop();
		}

	}

	void FlipCar()
	{
		resetTimer=0;
	}

	void Update () {
         Check_If_Car_Is_Flipped();
		if(gameControl.gameOver_) return;
		
	 if(isRaycastDebug)
	  Debug.DrawRay(raycast.position, -Vector2.up*distToGround , Color.red);



	  RaycastHit2D hit= Physics2D.Raycast(raycast.position, -Vector2.up , distToGround);

	// A missed ray gives 0; a hit gives the ground's height relative to the car's pivot, such as
	// -1.5 when it is 1.5 units below.
	distance = hit.collider ? hit.point.y-transform.position.y : 0;
	trigfunction= car.TransformDirection(Vector3.right);
	force.Set(trigfunction.x,trigfunction.y);
	// A right axis pointing left means on the roof; x exactly 0 keeps the previous state.
	if(!(trigfunction.x>=0))
		on_roof=true;

	if(!(trigfunction.x<=0))
		on_roof=false;
	Debug.Log("adsd"+distance);
	// A hit more than 1 unit below the car means grounded, a missed ray (distance 0) means in the
	// air, and exactly -1 keeps the last state.
	if(!(distance>=-1))
		isgrounded=true;

	if(!(distance<=-1))
		isgrounded=false;



	if(isgrounded&&!on_roof)
	{

	// W adds clockwise torque to the front tyre and eases toward zoom by deltaTime*smooth per
	// frame, about 8% at 60 fps with smooth 5.
	if(Input.GetKey(KeyCode.W))
	 {  
	   Debug.Log(agla_tyre.rigidbody2D.angularVelocity.ToString());
	   agla_tyre.rigidbody2D.AddTorque(-power_force);
	   UnityEngine.Camera.main.orthographicSize =Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, zoom, Time.deltaTime*smooth);   // Set zoom smoothly
	 }
	 else if(!Input.GetKey(KeyCode.S))
	   UnityEngine.Camera.main.orthographicSize =Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, normal, Time.deltaTime*smooth);   // Set zoom smoothly
	 // S stops the rear tyre's spin; with neither key held, both branches ease back toward normal.
	 if(Input.GetKey(KeyCode.S))
	 {
	   pichla_tyre.rigidbody2D.angularVelocity =0;
	   UnityEngine.Camera.main.orthographicSize =Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, zoom, Time.deltaTime*smooth);   // Set zoom smoothly
	 }
	 else if(!Input.GetKey(KeyCode.W))
	   UnityEngine.Camera.main.orthographicSize =Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, normal, Time.deltaTime*smooth);   // Set zoom smoothly

	}

	if(!isgrounded&&Input.GetKey(KeyCode.A))
	{
	   rigidbody2D.AddTorque(Rotation);
	}

	if(!isgrounded&&Input.GetKey(KeyCode.D))
	{
	   rigidbody2D.AddTorque(-Rotation);
	}
	if(on_roof==true&&Input.GetKeyDown(KeyCode.R))
	{
	  // Rotation is cleared first, so the local 3-unit lift points straight up in world space.
	  transform.eulerAngles = new Vector3(0,0,0); 
	  transform.Translate(0,3,0);
	}

	   levelUnlock();
	}

	void levelUnlock()
	{
		// Passing x 1000 on Track0, Track1 or Track2 sets Lock1, Lock2 or Lock3 to 1, writing only
		// while it is still 0.
		if(Application.loadedLevelName.Equals("Track0"))
		if(!(gameObject.transform.position.x<=1000))
		{
			if(PlayerPrefs.GetInt("Lock"+1,0)==0)
				PlayerPrefs.SetInt("Lock"+1,1);
		}

		if(Application.loadedLevelName.Equals("Track1"))
		if(!(gameObject.transform.position.x<=1000))
		{
			if(PlayerPrefs.GetInt("Lock"+2,0)==0)
				PlayerPrefs.SetInt("Lock"+2,1);
		}

		if(Application.loadedLevelName.Equals("Track2"))
		if(!(gameObject.transform.position.x<=1000))
		{
			if(PlayerPrefs.GetInt("Lock"+3,0)==0)
				PlayerPrefs.SetInt("Lock"+3,1);
		}

	}

	void FixedUpdate () {
	// Above maxSpeed the velocity is scaled down to exactly maxSpeed, keeping its direction.
	if(!(rigidbody2D.velocity.magnitude<=maxSpeed))
        rigidbody2D.velocity=rigidbody2D.velocity.normalized*maxSpeed;
	}

	void OnCollisionEnter2D (Collision2D col) {
	// Before game over, a crate hit spawns the crate prefab at the car's pose and removes the
	// struck crate.
	if(col.gameObject.tag.Equals("Crate")&&!gameControl.gameOver_)
	{
		Instantiate(crate,transform.position,transform.rotation);
		Destroy(col.gameObject);
	}

	}

}
