/*
 * Shows a pressed sprite on mouse down and quits the application when the mouse is released.
 */
using UnityEngine;


public class Exit : MonoBehaviour {

	public Sprite DownClick;
	public Sprite UpClick;
	
	
	public void OnMouseDown()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = DownClick;
	}
	
	public void OnMouseUp()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = UpClick;
		Application.Quit ();
	}
}
