using UnityEngine;
//Car Spawner for the Loaded Level//
[System.Serializable]
public class CarSpawner : MonoBehaviour {

	public bool isVehOne;
	public bool isVehTwo;
	public bool isVehThree;
	public bool isVehFour;
	public GameObject vehOne;
	public GameObject vehTwo;
	public GameObject vehThree;
	public GameObject vehFour;
	// This basically makes it so the Spawner Doesn't destroy when going into the loaded level, like the CarEnabler and LevelSelector//
	public virtual void   Awake (){DontDestroyOnLoad(transform.gameObject);}
	// Stays disabled in the selector; once LevelSelector or CarEnabler enables it, this spawns the chosen vehicle where the spawner stands//
	public virtual void Start (){
		if (isVehOne == true) Instantiate(vehOne, transform.position, transform.rotation);
		if (isVehTwo == true) Instantiate(vehTwo, transform.position, transform.rotation);
		if (isVehThree == true) Instantiate(vehThree, transform.position, transform.rotation);
		if (isVehFour == true) Instantiate(vehFour, transform.position, transform.rotation);
	}
}
