/*
 * When the player enters, the collider is removed against repeat pickups, 25 points go to the
 * shared score and into PlayerPrefs, the clip plays only while Sound is 0, and the coin is
 * destroyed a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class Coin25cScript : MonoBehaviour {
	public  AudioClip coinClip;
	IEnumerator  OnTriggerEnter2D ( Collider2D hit   ){
	  if(hit.gameObject.tag=="Player")
	  {
	  Destroy(collider2D);
	  ScoreSystem.myScore+=25;
	  PlayerPrefs.SetInt("Score",ScoreSystem.myScore);
	     animation.Play();
	     if(PlayerPrefs.GetInt("Sound",0)==0)
	      audio.PlayOneShot(coinClip);
	  yield return new WaitForSeconds(1);

	  Destroy(gameObject,0);
	  }
	}
}
