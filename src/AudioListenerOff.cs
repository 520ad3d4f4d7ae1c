/*
 * Mutes all audio from a clickable sprite: hovering tints it red, leaving restores white, and a
 * click released over it sets the global listener volume to zero.
 */
using UnityEngine;

public class AudioListenerOff : MonoBehaviour {
	
	public void OnMouseEnter(){
		// Color is a struct, so the edited copy must be assigned back to the renderer; alpha
		// carries over unchanged.
		var colorr =((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		colorr.r =1f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = colorr;
		colorr.g =0f;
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
		AudioListener.volume = 0;
	}
}
