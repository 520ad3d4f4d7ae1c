/*
 * Lets the player step through track images, buy locked tracks with saved coins, and continue to
 * scene index 2. The selected index is kept in the "Track" preference. Each track's unlock flag is
 * kept under "Lock" plus its index, where 0 means locked, and unset flags read as 0.
 */
using UnityEngine;
using System;
using UnityScript.Lang;
using Boo.Lang.Runtime;

//Map select for the Levels//
[System.Serializable]
public class MapSelectUI : MonoBehaviour {
	
	public Texture bg_;
	public GUIStyle left_btn;
	public GUIStyle right_btn;
	public GUIStyle ok_btn;
	public Texture[] Tracks_;
	public Texture lock_;
	public GUIStyle buy_btn;
	public GUIStyle coin_;
	public int Swidth = 1280;
	public int Sheight = 800;
	public int[] price;
	public GameObject game_sound;
	// Used to show what each code does, so if player did not turn off sound system it will play//
	public virtual void Start (){
		if (PlayerPrefs.GetInt("Sound",0) == 0) game_sound.audio.Play();
		// Track 0 is always unlocked, so the buy branch below only runs for index 1 or higher.
		PlayerPrefs.SetInt("Lock"+0, 1);
	}
	public virtual void Update (){
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel (0);
		}
	}
	public virtual void OnGUI (){
		AutoResize(Swidth, Sheight);
		GUI.DrawTexture(new Rect(0, 0, Swidth, Sheight), bg_);
		// Read once at the start of the frame, so an arrow click shows in the drawing of the next
		// frame.
		int selectedMap = PlayerPrefs.GetInt("Track",0);
		GUI.DrawTexture(new Rect(Swidth/2-Tracks_[selectedMap].width/2, 250, Tracks_[selectedMap].width, Tracks_[selectedMap].height), Tracks_[selectedMap]);
		if (PlayerPrefs.GetInt("Lock"+selectedMap) == 0){
			GUI.DrawTexture(new Rect(Swidth/2-lock_.width/2, 200, lock_.width, lock_.height), lock_);
		}
		// The arrows only appear while a step stays inside Tracks_, which keeps the index between
		// 0 and Length-1.
		if(PlayerPrefs.GetInt("Track",0) != 0){
			if(GUI.Button(new Rect(Swidth/2-112-260,Sheight/2+100,112,155), string.Empty,left_btn)) PlayerPrefs.SetInt ("Track", (PlayerPrefs.GetInt("Track",0)-1));
		}
		if(PlayerPrefs.GetInt("Track",0) < Tracks_.Length-1){
			if(GUI.Button(new Rect(Swidth/2+260,Sheight/2+100,112,155), string.Empty,right_btn)) PlayerPrefs.SetInt ("Track", (PlayerPrefs.GetInt("Track",0)+1));
		}
		if (PlayerPrefs.GetInt("Lock"+selectedMap) != 0){
			if(GUI.Button(new Rect(Swidth/2-306/2,Sheight/2+100,306, 218), string.Empty,ok_btn))Application.LoadLevel (2);
		}else{
			// Prices are offset by one because track 0 is never bought. With track 2 selected,
			// price[1] at 500 and 600 coins, a click leaves 100 coins and unlocks the track. With
			// too few coins nothing happens.
			if(GUI.Button(new Rect(Swidth/2-447/2,Sheight/2+100,447,218),"Buy:"+price[selectedMap-1]+"$",buy_btn)){
				if (PlayerPrefs.GetInt("Score",0) >= price[selectedMap-1]){
					PlayerPrefs.SetInt ("Score", (PlayerPrefs.GetInt("Score")-price[selectedMap-1]));
					PlayerPrefs.SetInt("Lock"+selectedMap, 1);
				}
			}
		}
		GUI.Label(new Rect(20,40,128,128),""+PlayerPrefs.GetInt("Score",0), coin_);
	}
	public static void AutoResize(int screenWidth ,  int screenHeight ){
		Vector2 resizeRatio = new Vector2( Screen.width/UnityBuiltins.parseFloat(screenWidth), Screen.height/UnityBuiltins.parseFloat(screenHeight)  );
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1));
	}
	public virtual void  Main (){}
}
