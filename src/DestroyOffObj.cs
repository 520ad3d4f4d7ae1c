using UnityEngine;
//Destroys the crates if behind the player//
[System.Serializable]
public class DestroyOffObj : MonoBehaviour {
	
	public GameObject cam_;
	// Used to show what each code does, so this just searches for the tag "MainCamera" that will search the camera and gets the position of it//
	public virtual void Start (){ cam_ = GameObject.FindGameObjectWithTag("MainCamera");}
	// Used to show what each code does, so this just measures the main camera location and the position of the game object(Crates)// 
	public virtual void LateUpdate (){
		// A crate is removed once the camera is more than 1467 units (1441+26) past it in x.
		// Crates ahead of the camera are never removed here.
		if (cam_.transform.position.x > (transform.position.x+1441+26)){Destroy(gameObject);}
	}
	public virtual void  Main (){}
}
