/*
 * Shows a pressed sprite on mouse down; a click released over the button destroys the spawner and
 * enabler objects, then loads the Main Menu scene.
 */
using UnityEngine;

public class BackToMainMenu : MonoBehaviour {

	public Transform spawner;
	public Transform enabler;
	public Sprite DownClick;
	public Sprite UpClick;

	public void OnMouseDown()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = DownClick;
	}
	
	public void OnMouseUpAsButton()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = UpClick;
		Destroy(spawner.gameObject);
		Destroy(enabler.gameObject);
		Application.LoadLevel("Main Menu");		
	}

}
