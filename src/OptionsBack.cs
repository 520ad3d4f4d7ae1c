/*
 * Returns from the options screen to the main menu by undoing Options. It caches the same sixteen
 * objects by name and shows the pressed sprite on mouse down. On a release over the button it
 * plays the reverse camera animation, fades the six menu items back in and fades the ten option
 * items out.
 */
using UnityEngine;
using System;

[Serializable]
public class OptionsBack : MonoBehaviour {
	
	public UnityEngine.Camera cam;
	public Sprite DownClick;
	public Sprite UpClick;
	
	GameObject target;
	GameObject target1;
	GameObject target2;
	GameObject target3;
	GameObject target4;
	GameObject target5;
	
	GameObject target00;
	GameObject target01;
	GameObject target02;
	GameObject target03;
	GameObject target04;
	GameObject target05;
	GameObject target06;
	GameObject target07;
	GameObject target08;
	GameObject target09;
	
	/// <summary>
	/// Find skips inactive objects, so the option items must stay active, hidden only by their
	/// fade, for these lookups and the later fades to work.
	/// </summary>
	public virtual void Start () {
		target = GameObject.Find("StartButton");
		target1 = GameObject.Find("Start");
		target2 = GameObject.Find("OptionsButton");
		target3 = GameObject.Find("Options");
		target4 = GameObject.Find("ExitButton");
		target5 = GameObject.Find("Exit");
		
		target00 = GameObject.Find("OptionsBackground");
		target01 = GameObject.Find("Speaker");
		target02 = GameObject.Find("No");
		target03 = GameObject.Find("Yes");
		target04 = GameObject.Find("BackButton");
		target05 = GameObject.Find("Back");
		target06 = GameObject.Find("GFXBackground");
		target07 = GameObject.Find("GFXLow");
		target08 = GameObject.Find("GFXHigh");
		target09 = GameObject.Find("GFXText");
	}
	
	public virtual void OnMouseDown () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = DownClick;
	}
	
	/// <summary>
	/// Fires only when the press and release both land on this collider; a release elsewhere leaves
	/// the DownClick sprite in place.
	/// </summary>
	public virtual void OnMouseUpAsButton () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = UpClick;
		cam.animation.Play("CameraMenuOptionsBack");
		target.animation.Play("FadeIn");
		target1.animation.Play("FadeIn");
		target2.animation.Play("FadeIn");
		target3.animation.Play("FadeIn");
		target4.animation.Play("FadeIn");
		target5.animation.Play("FadeIn");
		target00.animation.Play("FadeOut");
		target01.animation.Play("FadeOut");
		target02.animation.Play("FadeOut");
		target03.animation.Play("FadeOut");
		target04.animation.Play("FadeOut");
		target05.animation.Play("FadeOut");
		target06.animation.Play("FadeOut");
		target07.animation.Play("FadeOut");
		target08.animation.Play("FadeOut");
		target09.animation.Play("FadeOut");
	}
	
	public virtual void Main () {
	}
}
