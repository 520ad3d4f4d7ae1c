/*
 * Turns a click on a vehicle into the spawner's choice: on release it reads this object's four
 * inspector flags, plays the selection animation on the target for each set flag, and writes all
 * four flags into the CarSpawner on objectWithOtherScript, so the latest click replaces the whole
 * selection.
 */
using UnityEngine;
using System;

[Serializable]
public class CarChooser : MonoBehaviour {
	
	public Transform objectWithOtherScript;
	
	public GameObject target;
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
		
	public bool is4x4 = false;
	public bool isSport = false;
	public bool isSuperSport = false;
	public bool isBike = false;
		
	/// <summary>
	/// Unlike the menu buttons, this uses OnMouseUp, which fires on release even if the pointer has
	/// left the collider.
	/// </summary>
	public virtual void OnMouseUp () {
		if (is4x4) {
			target.animation.Play("VehSelected");
			(objectWithOtherScript.GetComponent(typeof(CarSpawner)) as CarSpawner).isVehOne = true;
		} else {
			(objectWithOtherScript.GetComponent(typeof(CarSpawner)) as CarSpawner).isVehOne = false;
		}
		if (isSport) {
			target1.animation.Play("VehSelected");
			(objectWithOtherScript.GetComponent(typeof(CarSpawner)) as CarSpawner).isVehTwo = true;
		} else {
			(objectWithOtherScript.GetComponent(typeof(CarSpawner)) as CarSpawner).isVehTwo = false;
		}
		if (isSuperSport) {
			target2.animation.Play("VehSelected");
			(objectWithOtherScript.GetComponent(typeof(CarSpawner)) as CarSpawner).isVehThree = true;
		} else {
			(objectWithOtherScript.GetComponent(typeof(CarSpawner)) as CarSpawner).isVehThree = false;
		}
		if (isBike) {
			target3.animation.Play("VehSelected");
			(objectWithOtherScript.GetComponent(typeof(CarSpawner)) as CarSpawner).isVehFour = true;
		} else {
			(objectWithOtherScript.GetComponent(typeof(CarSpawner)) as CarSpawner).isVehFour = false;
		}
	}
	
	public virtual void Main () {
	}
}
