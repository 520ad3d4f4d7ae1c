using UnityEngine;
using System.Collections;
//"You Won" for Level 1//
[System.Serializable]
public class YouWon : MonoBehaviour {
	
	public GameObject pauseBt;
	public GameObject resetBt;
	public GameObject gasBt;
	public GameObject brakeBt;
	public GameObject shootBt;
	public GameObject scoresys;
	public GameObject target;
	public GameObject StarMenu;
	public GameObject Star1;
	public GameObject Star2;
	public GameObject Star3;
	public bool is1star = false;
	public bool is2star = false;
	public bool is3star = false;
	// Used to show what each code does, so what this does is it waits for 0.1 seconds then searches for the tag "Player" and keeps it as the target//
	public virtual IEnumerator Start (){
		// target is only set 0.1 s after Start. A finish trigger before then reaches target.audio
		// with no target.
		yield return new WaitForSeconds (.1f);
		target = GameObject.FindWithTag("Player");
	}
	/// <summary>
	/// Stars: above 400 gives three, above 200 gives two, above 0 gives one. For example, 250 gives
	/// two. A score of 0 or less changes nothing, so the previous stars and flags stay.
	/// </summary>
	public virtual void Update (){
		if(ScoreSystem.myScore > 400){
			Debug.Log ("3 Stars");
			is3star = true;
			is2star = false;
			is1star = false;
			Star1.SetActive(true);
			Star2.SetActive(true);
			Star3.SetActive(true);
		}
		else if(ScoreSystem.myScore > 200){
			Debug.Log ("2 Stars");
			is3star = false;
			is2star = true;
			is1star = false;
			Star1.SetActive(true);
			Star2.SetActive(true);
			Star3.SetActive(false);
		}
		else if(ScoreSystem.myScore > 0){
			Debug.Log ("1 Stars");
			is3star = false;
			is2star = false;
			is1star = true;
			Star1.SetActive(true);
			Star2.SetActive(false);
			Star3.SetActive(false);
		}
	}
	// Used to show what each code does, so if it collides and the tag is "player" then it will execute the "if statement" and it will activate the star menu//
	public virtual void OnTriggerEnter2D ( Collider2D other  ){
		if (other.tag == "Player"){
			Destroy(pauseBt);
			Destroy(resetBt);
			Destroy(gasBt);
			Destroy(brakeBt);
			Destroy(shootBt);
			Destroy(scoresys);
			target.audio.enabled = false;
			StarMenu.SetActive(true);
			// A time scale of 0 freezes physics and scaled timers until a menu button resets it.
			Time.timeScale = 0;
			Debug.Log ("Finished!!!");
		}
		
	}
	public virtual void  Main (){}
}
