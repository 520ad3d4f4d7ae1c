/*
 * Shows a pressed sprite on mouse down, then on mouse release unpauses time and loads the
 * VehicleLevelSelector scene.
 */
using UnityEngine;


public class BackToVehicleSel : MonoBehaviour {

	public Sprite DownClick;
	public Sprite UpClick;

	public void OnMouseDown()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = DownClick;
	}

	public void OnMouseUp()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = UpClick;
		// Time.timeScale stays set across scene loads, so resetting it here keeps the loaded scene
		// from staying paused.
		Time.timeScale = 1;
		Application.LoadLevel ("VehicleLevelSelector");		
	}
}
