/*
 * On the player's touch, removes the collider so it cannot fire again, adds 100 to the static
 * score and saves it, animates, plays the clip unless Sound is nonzero, then destroys the coin
 * after a second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class Coin100cScript : MonoBehaviour {
	public  AudioClip coinClip;
	IEnumerator  OnTriggerEnter2D ( Collider2D hit   ){
	  if(hit.gameObject.tag=="Player")
	  {
		  Destroy(collider2D);
          ScoreSystem.myScore+=100;
		  PlayerPrefs.SetInt("Score",ScoreSystem.myScore);
	      animation.Play();
		  if(PlayerPrefs.GetInt("Sound",0)==0)
	      audio.PlayOneShot(coinClip);
	      yield return new WaitForSeconds(1);

		  Destroy(gameObject,0);
	  }
	}
}
