/*
 * Resume button for the pause screen. On release it clears PauseMenu.isPause on testObject,
 * restores time scale 1, reactivates three targets and the fourth's audio, and hides testObject1.
 */
using UnityEngine;

[System.Serializable]
public class ResumePause : MonoBehaviour
{
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public bool isNoTarget;
	public GameObject testObject;
	public GameObject testObject1;
	public Sprite DownClick;
	public Sprite UpClick;

	public System.Collections.IEnumerator Start() 
	{
		yield return new UnityEngine.WaitForSeconds(0.1f);
		
		if (isNoTarget)
		{
			target1 = GameObject.FindWithTag ("Shell");
			target2 = GameObject.FindWithTag ("Bullet");
			target3 = GameObject.FindWithTag ("Muzzle");
			target4 = GameObject.FindWithTag ("Player");
		}
	}
	
	public void OnMouseDown()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = DownClick;
	}
	
	public void OnMouseUp()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = UpClick;
		((PauseMenu)testObject.GetComponent(typeof(PauseMenu))).isPause = false;
		Time.timeScale = 1;
		target1.SetActive(true);
		target2.SetActive(true);
		target3.SetActive(true);
		target4.audio.enabled = true;
		testObject1.SetActive(false);
	}
}
