/*
 * Rights the tagged Player vehicle, but only while its CarController reports on_roof. The press
 * shows the down sprite, and the release zeroes the vehicle's rotation and lifts it 3 units.
 */
using UnityEngine;

[System.Serializable]
public class ResetVehicleButton : MonoBehaviour
{
	public Sprite DownClick;
	public Sprite UpClick;
	public GameObject testObject;

	public System.Collections.IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(0.1f);
		testObject = GameObject.FindWithTag("Player");
	}

	public void OnMouseDown()
	{
		// Press feedback appears only when the vehicle is on its roof, matching the release check
		// below.
		if (((CarController)testObject.GetComponent(typeof(CarController))).on_roof)
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = DownClick;
	}

	public void OnMouseUpAsButton()
	{
		if (((CarController)testObject.GetComponent(typeof(CarController))).on_roof)
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = UpClick;
			testObject.transform.eulerAngles = new Vector3(0, 0, 0);
			// The rotation is reset first, so this local-space lift of 3 units moves straight up
			// in world space.
			testObject.transform.Translate(0, 3, 0);
		}
	}
}
