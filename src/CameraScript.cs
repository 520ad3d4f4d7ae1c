/*
 * After each frame's updates, places the camera at the target's position plus the horizontal and
 * vertical offsets from settings, then raises it to min_height if it would sit lower; with
 * isNoTarget set, the target becomes the Player-tagged object a tenth of a second after start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraScript : MonoBehaviour {
	public  Transform target;
	public  bool isNoTarget;
	public  Camera settings;
	public  float min_height;
	IEnumerator  Start (){
	  yield return new WaitForSeconds(0.1f);
	  if(isNoTarget)
	  target = GameObject.FindWithTag("Player").transform;
	}

	void  LateUpdate (){
	  if (target)
		 MoveCamera();
	}

	void  MoveCamera (){
	  Vector3 pos = transform.position;
	  pos.x = target.position.x + settings.horizontalOffset;
	  transform.position = pos;
	  pos = transform.position;
	  pos.y = target.position.y + settings.verticalOffset;
	  transform.position = pos;
	  if(!(transform.position.y >= min_height))
	  {
		pos = transform.position;
		pos.y = min_height;
		transform.position = pos;
	  }
	}
	void Update () {
	
	}
}
