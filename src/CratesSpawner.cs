using UnityEngine;
using System.Collections;
//Cargo Crate spawner for Level Map 1//
[System.Serializable]
public class CratesSpawner : MonoBehaviour {
	
	public GameObject player_;
	public GameObject box;
	private bool tracking = false;
	public GameControl gameControl;
	// Used to show what each code does, so this will wait for 0.1 seconds then searches for "Player" tag and gets the location and also searches for "GameControl" from tag and gets the Game Control Script//
	public virtual IEnumerator Start (){
		yield return new WaitForSeconds(0.1f);
		player_ = GameObject.FindWithTag("Player");
		gameControl = GameObject.FindGameObjectWithTag("GameControl").GetComponent("GameControl") as GameControl;
		// The first drop comes after 8 s, then one every 6 s.
		InvokeRepeating("DropItem", 8, 6);
	}
	
	public virtual void Update (){
		if(tracking){
			// Tracking starts at the first drop, so the first batch falls at the placed position.
			// After that the spawner sits 140 units ahead of the player in x.
			Vector3 newPos = gameObject.transform.position;
			newPos.x = player_.transform.position.x + 140;
			gameObject.transform.position = newPos;
		}
		// Once gameOver_ is set, drops stop for good, because nothing starts the invoke again.
		if(gameControl != null && gameControl.gameOver_)
			CancelInvoke("DropItem");
	}
	// Used to show what each code does, so this will instantiate 3 game objects or crates and the location where the crates will instantiate is where the crates spawner will be//
	public virtual void DropItem (){
		if(!tracking)
			tracking = true;
		Instantiate(box, gameObject.transform.position, Quaternion.identity);
		Instantiate(box, gameObject.transform.position, Quaternion.identity);
		Instantiate(box, gameObject.transform.position, Quaternion.identity);
	}
	public virtual void  Main (){}
}
