/*
 * Shows a pressed sprite on mouse down; a click released over it restores the up sprite, plays
 * VehicleSelFadeIn on target and plays LevelSelFadeOut on target1.
 */
using UnityEngine;

public class LevelSelectionFade : MonoBehaviour {

	public Sprite DownClick;
	public Sprite UpClick;
	public GameObject target;
	public GameObject target1;

	public void OnMouseDown()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = DownClick;
	}

	public void OnMouseUpAsButton()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = UpClick;
		target.animation.Play("VehicleSelFadeIn");	
		target1.animation.Play("LevelSelFadeOut");
	}

}
