/*
 * Shows DownClick while the pointer hovers and UpClick once it leaves; a click released over it
 * selects quality level index 0, the first level.
 */
using UnityEngine;

public class GFXLow : MonoBehaviour {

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
		QualitySettings.SetQualityLevel(0);
	}
}
