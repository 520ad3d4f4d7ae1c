/*
 * Stops this object's 2D collider from ever colliding with the player's collider.
 */
using UnityEngine;

[System.Serializable]
public class BulletIgnoreVehicles : MonoBehaviour {
	void  Start (){
	  Transform player = GameObject.FindWithTag("Player").transform;
	  Physics2D.IgnoreCollision(player.collider2D,collider2D);
	}
}
