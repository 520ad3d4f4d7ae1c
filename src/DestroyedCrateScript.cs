/*
 * Waits one second, plays CrateDisappear on the right, left and center pieces, then destroys the
 * whole object half a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DestroyedCrateScript : MonoBehaviour {
	public  Transform right;
	public  Transform left;
	public  Transform center;
	IEnumerator  Start (){
	  yield return new WaitForSeconds(1);
	  right.transform.animation.Play("CrateDisappear");
	  left.transform.animation.Play("CrateDisappear");
	  center.transform.animation.Play("CrateDisappear");
	
	  
	  yield return new WaitForSeconds(0.5f);
	  Destroy(gameObject);
	}
}
