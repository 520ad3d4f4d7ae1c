/*
 * Turns this object about z toward the cursor: the target's screen position is subtracted from the
 * mouse position and Atan2 gives the angle, so a cursor straight above gives 90 degrees.
 */
using UnityEngine;

[System.Serializable]
public class GunRotate : MonoBehaviour {
	public Vector3 mouse_pos;
	public  Transform target;
	public Vector3 object_pos;
	public  float angle;
	void  Update (){
	  mouse_pos = Input.mousePosition;
	  mouse_pos.z = 5.23f;
	  object_pos = UnityEngine.Camera.main.WorldToScreenPoint(target.position);
	  mouse_pos.x = mouse_pos.x-object_pos.x;
	  mouse_pos.y = mouse_pos.y-object_pos.y;

	  angle = Mathf.Atan2(mouse_pos.y,mouse_pos.x)*Mathf.Rad2Deg;
	  transform.rotation = Quaternion.Euler(new Vector3(0,0,angle));
	 }
}
