using UnityEngine;
using System.Collections;
using UnityScript.Lang;
//Game Control Script for all The Loaded Levels and The Car Spawner from the selected map//
[System.Serializable]
public class GameControl : MonoBehaviour {
	public GameObject uad;
	public Texture bg_;
	public GUIStyle pause_btn;
	public GUIStyle menu_btn;
	public GUIStyle restart_btn;
	public GUIStyle resume_btn;
	public Texture pause_title;
	public Texture gameover_title;
	public bool pause_;
	public bool gameOver_;
	int Swidth = 1280;
	int Sheight = 800;
	public GameObject[] Vehicles;
	public Transform spawnpoint;
	public GameObject game_sound;
	public bool display_ui = false;
	// Used to show what each code does, so this spawns the vehicle that has been selected by player//
	public virtual void Start (){
		// The index comes from vehicle select and defaults to 0. It must be within Vehicles.
		int selectedVehicle = PlayerPrefs.GetInt("Vehicle",0);
		Instantiate(Vehicles[selectedVehicle], spawnpoint.position, Quaternion.identity);
		// A "Sound" value of 0 means on. The menu's mute button stores 1.
		if (PlayerPrefs.GetInt("Sound",0) == 0) game_sound.audio.Play();
	}
	// Used to show what each code does, so if player press the escape button then it will invoke pause command in the system//
	public virtual void Update (){
		// Escape toggles pause. The interstitial shows only when pausing, not when resuming.
		if (Input.GetKeyDown(KeyCode.Escape)){
			if(pause_ == false){
				pause_ = true;
				Time.timeScale = 0;
				AdManager.Instance.ShowInterstitial();
			}
			else{
				pause_ = false;
				Time.timeScale = 1;
			}
		}
	}
	public virtual void OnGUI (){
		// The GUI is laid out on a 1280x800 virtual screen and then scaled to the real one.
		AutoResize(Swidth, Sheight);
		if(pause_ == false && display_ui == false){
			// The pause button shows only while the game is not paused and the game-over UI is not
			// up.
			if(GUI.Button(new Rect(Swidth-236, 10, 236, 222), string.Empty, pause_btn)){
				pause_ = true;
				Time.timeScale = 0;
			}
		}
		else if (display_ui == false){PausePopUp();}
		else if (display_ui == true) {GameOverPopUp();}
	}
	
	// Used to show what each code does, so this will execute when gameover functions is executed by methods//
	public virtual void GameOver (){
		// The gameOver_ guard makes repeat calls do nothing, so there is only one DisplayUI and
		// one ad message.
		if (gameOver_==false){
			StartCoroutine(DisplayUI());
			gameOver_ = true;
			Debug.Log ("Game Over Gee");
			uad.SendMessage("ShowUnityAds");
		}
	}
	// Used to show what each code does, so this will wait for 1second then the Game Over UI will display//
	public virtual IEnumerator  DisplayUI (){
		// WaitForSeconds uses scaled time, so with timeScale at 0 this never resumes.
		yield return new WaitForSeconds(1);
		display_ui = true;
	}
	// Used to show what each code does, so this will show the game over screen with menu and restart buttons//
	public virtual void GameOverPopUp (){
		GUI.DrawTexture(new Rect(0, 0, Swidth, Sheight), bg_);
		GUI.DrawTexture(new Rect(20,200, gameover_title.width, gameover_title.height), gameover_title);
		
		if(GUI.Button(new Rect(Swidth-560, 100, 560, 217), string.Empty, menu_btn)){
			pause_ = false;
			// The time scale is restored before loading because it carries over into the next
			// scene.
			Time.timeScale = 1;
			Application.LoadLevel (0);
		}
		if(GUI.Button(new Rect(Swidth-473, 317, 473, 206), string.Empty, restart_btn)){
			pause_ = false;
			Time.timeScale = 1;
			Application.LoadLevel (Application.loadedLevelName);
		}
	}
	// Used to show what each code does, so if player clicked the pause button then it will show and pausewindow with buttons and pause title//
	public virtual void PausePopUp (){
		
		GUI.DrawTexture(new Rect(0, 0, Swidth, Sheight), bg_);
		GUI.DrawTexture(new Rect(-20, 300, pause_title.width, pause_title.height), pause_title);
		
		if(GUI.Button(new Rect(Swidth-560-150, 100, 560, 217), string.Empty, menu_btn)){
			pause_ = false;
			Time.timeScale = 1;
			Application.LoadLevel (0);
		}
		if(GUI.Button(new Rect(Swidth-473-80, 317, 473, 206), string.Empty, restart_btn)){
			pause_ = false;
			Time.timeScale = 1;
			Application.LoadLevel (Application.loadedLevelName);
		}
		if(GUI.Button(new Rect(Swidth-473, 512, 473, 206), string.Empty, resume_btn)){
			pause_ = false;
			Time.timeScale = 1;
		}
	}
	public static void AutoResize(int screenWidth ,  int screenHeight ){
		// For example, on a 1920x1200 screen the ratio is (1.5, 1.5), so a rect at x 1044 draws at
		// 1566.
		Vector2 resizeRatio = new Vector2(Screen.width/UnityBuiltins.parseFloat(screenWidth), Screen.height/UnityBuiltins.parseFloat(screenHeight));
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1));
	}
	public virtual void  Main (){}
}
