/*
 * Switches the main menu to the options screen. Start caches sixteen scene objects by name.
 * Pressing shows the DownClick sprite. A release over the button restores UpClick, plays the
 * camera move, fades the menu items out and fades the option items in. OptionsBack runs the same
 * lookups with every fade reversed.
 */
using UnityEngine;
using System;

[Serializable]
public class Options : MonoBehaviour {
	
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
	/// GameObject.Find only returns active objects, so all sixteen must be active and named exactly
	/// like this when Start runs, or the later Play calls hit null.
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
	/// Called only when the press and release both land on this collider, so dragging off cancels
	/// the switch.
	/// </summary>
	public virtual void OnMouseUpAsButton () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = UpClick;
		cam.animation.Play("CameraMenuOptions");
		// The six main menu items fade out here, while the ten options items below fade in.
		target.animation.Play("FadeOut");
		target1.animation.Play("FadeOut");
		target2.animation.Play("FadeOut");
		target3.animation.Play("FadeOut");
		target4.animation.Play("FadeOut");
		target5.animation.Play("FadeOut");
		target00.animation.Play("FadeIn");
		target01.animation.Play("FadeIn");
		target02.animation.Play("FadeIn");
		target03.animation.Play("FadeIn");
		target04.animation.Play("FadeIn");
		target05.animation.Play("FadeIn");
		target06.animation.Play("FadeIn");
		target07.animation.Play("FadeIn");
		target08.animation.Play("FadeIn");
		target09.animation.Play("FadeIn");
	}
	
	public virtual void Main () {
	}
}
