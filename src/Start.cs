/*
 * Shows a pressed sprite on mouse down and, on a release over the same collider, restores it and
 * loads the vehicle and level selection scene.
 */
using UnityEngine;
using System;

[Serializable]
public class Start : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	public virtual void OnMouseDown () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = DownClick;
	}
	
	public virtual void OnMouseUpAsButton () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = UpClick;
		Application.LoadLevel("VehicleLevelSelector");
	}
	
	public virtual void Main () {
	}
}
