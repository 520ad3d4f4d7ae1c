using UnityEngine;
using System.Collections;
//Load Level 1 Script//
[System.Serializable]
public class CarEnabler : MonoBehaviour {

	/// <summary>
	/// Must hold a CarSpawner component; the loading loop casts to it and enables it every frame.
	/// </summary>
	public Transform objectWithOtherScript;
	public Transform levelasync;
	// This basically makes it so the Loading Icon Doesn't destroy when going into the map select//
	public virtual void   Awake (){DontDestroyOnLoad(transform.gameObject);}
	// Used to show what each code does, so this just shows the async loading icon, loads the given level and enables the CarSpawner while it is loading//
	public virtual IEnumerator LoadLevelWithProgress(string levelToLoad){
		// The icon is shown before the load starts so it is visible during loading. It survives
		// the scene change because Awake marks this object DontDestroyOnLoad.
		levelasync.gameObject.SetActive(true);
		AsyncOperation async = Application.LoadLevelAsync(levelToLoad);
		// The spawner is enabled again on every frame until the async load reports done, not once
		// after it.
		while (!async.isDone){
			// Does this to enable the CarSpawner From GameObject in the TargetItemsList Location via the GameObject in the Inspector//
			(objectWithOtherScript.GetComponent(typeof(CarSpawner)) as CarSpawner).enabled = true;
			
			yield return null;
		}
	}
	public virtual void  Main (){}
}

//Load Level 2 Script//
[System.Serializable]
public class LevelSelector : MonoBehaviour {

	public Transform LevelSel;
	public Transform objectWithOtherScript;
	public bool isLevelOne;
	public bool isLevelTwo;
	public Transform levelasync;
	// This basically makes it so the Loading Icon Doesn't destroy when going into the map select//
	public virtual void   Awake (){DontDestroyOnLoad(transform.gameObject);}
	// Used to show what each code does, this shows the async loading icon and prints the loading progress//
	public virtual IEnumerator LoadLevelWithProgress(string levelToLoad){
		levelasync.gameObject.SetActive(true);
		AsyncOperation async = Application.LoadLevelAsync(levelToLoad);
		while (!async.isDone){
			print("%: " + async.progress);
			yield return null;
		}
	}
	// This basically is the if OnClick function, if player Clicked a map then it will load it//
	public virtual IEnumerator  OnMouseUp (){
		if (isLevelOne == true){
			print("Loading complete");
			// Yielding on the inner coroutine delays the spawner and LevelSel activation until the
			// load is done.
			yield return StartCoroutine(LoadLevelWithProgress("Level 1"));
			// Calls The Spawner and Activate It Where the Car Will Be Spawned//
			(objectWithOtherScript.GetComponent(typeof(CarSpawner)) as CarSpawner).enabled = true;
			LevelSel.gameObject.SetActive(true);
		}
		if (isLevelTwo == true){
			print("Loading complete");
			yield return StartCoroutine(LoadLevelWithProgress("Level 2"));
			(objectWithOtherScript.GetComponent(typeof(CarSpawner)) as CarSpawner).enabled = true;
			LevelSel.gameObject.SetActive(true);
		}
	}
	public virtual void       Main (){}
}
