// Stand-in for the ad service that GameControl calls: it shows no ad and only counts the requests.
using UnityEngine;

public class AdManager : MonoBehaviour
{
	static AdManager instance;
	public int interstitials;
	public int videoAds;

	public static AdManager Instance
	{
		get { if (!instance) instance = new GameObject("AdManager").AddComponent<AdManager>(); return instance; }
	}

	void Awake() { instance = this; }
	public void ShowInterstitial() { interstitials++; }
	public void ShowUnityAds() { videoAds++; }
}
