/*
 * Places this object at a start position, then spawns a copy of the background one fixed step
 * further along x each time the player passes it.
 */
using UnityEngine;
using System;

[Serializable]
public class bg : MonoBehaviour
{
 public GameObject player;
 public GameObject bg_;
 public Vector3 pos;
 public float distance;

 public bg() {
  pos = new Vector3 (65, -23.033010f, 0);
  distance = 341;
 }

 public virtual void Start() { transform.position = pos; }

 public virtual void Update() {
  if (player == null || player.transform == null) {
   Debug.Log("Not Found:");
   player = GameObject.FindGameObjectWithTag("Player");
  } else {
   // One step per frame at most, so 65 becomes 406.
   if (player.transform.position.x > pos.x) {
    pos.x += distance;
    Instantiate(bg_, pos, bg_.transform.rotation);
   }
  }
 }
}
