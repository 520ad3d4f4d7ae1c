/*
 * Unmutes audio from a clickable sprite: hovering tints it green, leaving restores white, and a
 * click released over it sets the global listener volume to full.
 */
using UnityEngine;

public class AudioListenerOn : MonoBehaviour {
	
	public void OnMouseEnter(){
		var colorr =((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		colorr.r =0;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = colorr;
		colorr.g =1f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = colorr;
		colorr.b =0f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = colorr;
	}

	
	public void OnMouseExit(){
		var colorr =((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		colorr.r =1f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = colorr;
		colorr.g =1f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = colorr;
		colorr.b =1f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = colorr;
	}
	
	public void OnMouseUpAsButton(){
		// AudioListener.volume is one global value, so this undoes the zero set by
		// AudioListenerOff.
		AudioListener.volume = 1f;
	}
}
