/*
 * On start, finds the objects named LevelSelector, CarSpawner and CarEnabler and schedules each
 * for destruction after 0.1 seconds, along with the assigned This object.
 */
using UnityEngine;

public class Deleter : MonoBehaviour
{
	private GameObject VehicleSel;
	private GameObject CarSpawn;
	private GameObject CarEnab;
	public GameObject This;

	// Use this for initialization
	public void Start ()
	{
		VehicleSel = GameObject.Find("LevelSelector");
		Destroy (VehicleSel, 0.1f);

		CarSpawn = GameObject.Find ("CarSpawner");
		Destroy (CarSpawn, 0.1f);

		CarEnab= GameObject.Find ("CarEnabler");
		Destroy (CarEnab, 0.1f);

		Destroy (This, 0.1f);
	}
}
