/*
 * Shows DownClick while the pointer hovers and UpClick once it leaves; a click released over it
 * selects quality level index 5.
 */
using UnityEngine;

public class GFXHigh : MonoBehaviour {

	public Sprite DownClick;
	public Sprite UpClick;

	public void OnMouseEnter()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = DownClick;
	}

	public void OnMouseExit()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = UpClick;
	}

	public void OnMouseUpAsButton()
	{
		QualitySettings.SetQualityLevel(5);
	}
}
