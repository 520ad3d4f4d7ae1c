/*
 * Handles 2D collisions by tag. A crate hit spawns the crate prefab and destroys both objects at
 * once. A terrain hit plays a clip, spawns a bullet hole and removes this object half a second
 * later.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class OnCollision : MonoBehaviour
{
	public Transform crate;
	public Transform bullethole;
	public AudioClip bulletClip;

	public System.Collections.IEnumerator OnCollisionEnter2D(Collision2D hit)
	{
		if (hit.gameObject.tag == "Crate")
		{
			Instantiate(crate, transform.position, transform.rotation);
			Destroy(hit.gameObject);
			Destroy(gameObject);
		}

		if (hit.gameObject.tag == "Terrain")
		{
			audio.PlayOneShot(bulletClip);
			// Dropping the collider first keeps this object from registering new collisions while
			// it waits out the half second.
			Destroy(collider2D);
			Instantiate(bullethole, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.5f);
			Destroy(gameObject);
		}
	}
}
