/*
 * Loads the main menu scene when the button is released, after showing press feedback.
 */
using UnityEngine;
using System;

[Serializable]
public class PauseToMenu : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	public virtual void OnMouseDown () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = DownClick;
	}
	
	public virtual void OnMouseUp () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = UpClick;
		// The time scale is global and survives level loads, so it is reset to normal first.
		Time.timeScale = 1f;
		Application.LoadLevel("Main Menu");
	}
	
	public virtual void Main () {
	}
}
