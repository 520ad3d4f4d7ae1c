/*
 * Moves from vehicle selection to level selection on a completed click: it shows pressed feedback,
 * then fades target out and target1 in using their own animation clips.
 */
using UnityEngine;
using System;

[Serializable]
public class VehicleSelectionFade : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	public GameObject target;
	public GameObject target1;
	
	public virtual void OnMouseDown () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = DownClick;
	}
	
	public virtual void OnMouseUpAsButton () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = UpClick;
		target.animation.Play("VehicleSelFadeOut");
		target1.animation.Play("LevelSelFadeIn");
	}
	
	public virtual void Main () {
	}
}
