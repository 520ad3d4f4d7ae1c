using UnityEngine;
//Blast Effects for the Target That Crossed the finish line on Level 1//
[System.Serializable]
public class BlastEffect : MonoBehaviour {
	
	// Used to show what each code does, so this start and debug out "Blast" then it adds an impulse force to it//
	public virtual void Start (){
		Debug.Log ("blast");
		// A one-off impulse at spawn pushes left and up. It needs a Rigidbody2D.
		gameObject.rigidbody2D.AddForce(new Vector2(-800,1500),ForceMode2D.Impulse);
		
	}
	public virtual void  Update (){}
	public virtual void  Main (){}
}
