/*
 * Acts as a sprite button that toggles pause. Each release flips isPause, sets Time.timeScale to 0
 * or 1, and shows testObject while paused. It does the reverse to three targets and to the fourth
 * target's audio. ResumePause also writes isPause, so both scripts share that flag.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenu : MonoBehaviour
{
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public bool isNoTarget;
	public GameObject testObject;
	public bool isPause = false;
	public Sprite DownClick;
	public Sprite UpClick;

	public System.Collections.IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(0.1f);

		// With isNoTarget set the targets are found by tag; otherwise they are set in the Inspector.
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

		// The flag is flipped before it is used, so the first release pauses.
		isPause = !isPause;
		if (isPause) Time.timeScale = 0;
		else Time.timeScale = 1;

		if (isPause)
		{
			testObject.SetActive(true);
			target1.SetActive(false);
			target2.SetActive(false);
			target3.SetActive(false);
			// Only the AudioSource of target4 is switched off, so that object stays active and
			// visible while paused.
			target4.audio.enabled = false;
		}
		else
		{
			testObject.SetActive(false);
			target1.SetActive(true);
			target2.SetActive(true);
			target3.SetActive(true);
			target4.audio.enabled = true;
		}
	}
}
