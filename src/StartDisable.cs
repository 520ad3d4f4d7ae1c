/*
 * Deactivates target1 0.1 seconds after start, so it stays active for the first frames.
 */
using UnityEngine;

[System.Serializable]
public class StartDisable : MonoBehaviour
{
	public GameObject target1;

	public System.Collections.IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(0.1f);
		target1.SetActive(false);
	}
}
