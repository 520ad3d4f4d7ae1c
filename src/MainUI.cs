/*
 * Draws the main menu on a fixed 1280 by 800 layout that AutoResize stretches to the real screen
 * every frame. While help_bool is false the menu buttons are drawn. While it is true, one
 * full-screen help button is drawn instead, and clicking it brings the menu back. Sound on or off
 * is kept in the "Sound" player preference, and the other menu and game scripts read the same
 * preference.
 */
using UnityEngine;
using UnityScript.Lang;
//Menu selection for the Game//
[System.Serializable]
public class MainUI : MonoBehaviour {
	
	public Texture title;
	public Texture bg_;
	public GUIStyle play_btn;
	public GUIStyle like_;
	public GUIStyle help_;
	public GUIStyle sound_;
	public GUIStyle sound_off;
	public GUIStyle share_;
	public GUIStyle ppolicy;
	public GUIStyle help_screen;
	public bool help_bool = false;
	int Swidth = 1280;
	int Sheight = 800;
	public int x;
	public int y;
	public int w;
	public int h;
	[System.NonSerialized]
	static string package_id = "com.belronia.crazy.hill.drive.master";
	string publisher_link = "market://search?q=pub:Belronia";
	/// <summary>
	/// Built from the static package_id, so the page the like button opens follows that field.
	/// </summary>
	string game_link = "market://details?id=" + package_id;
	public GameObject game_sound;
	// Used to show what each code does, so if player did not turn off sound system it will play//
	public virtual void Start (){
		if (PlayerPrefs.GetInt("Sound",0) == 0) game_sound.audio.Play();
	}
	public virtual void Update (){
		if(Input.GetKey(KeyCode.Escape)){
			Application.Quit();
		}
	}
	public virtual void OnGUI (){
		AutoResize(Swidth, Sheight);
		GUI.DrawTexture(new Rect(0, 0, Swidth, Sheight), bg_);
		if(help_bool == false){
			GUI.DrawTexture(new Rect(Swidth/2-title.width/2+50, 10, title.width, title.height), title);
			
			if(GUI.Button(new Rect(Swidth/2-230, title.height-80, 460,231), string.Empty, play_btn)){
				Application.LoadLevel(1);
			}
			if(GUI.Button(new Rect(Swidth/2-24,Sheight/2+20,224,224), string.Empty,help_)){
				help_bool = true;
			}
			if(GUI.Button(new Rect(Swidth - 229-10, Sheight -114-10, 229, 114), string.Empty, like_)){
				Application.OpenURL (game_link);
			}
			if(GUI.Button(new Rect(Swidth-1235-10, Sheight-80-10, 180, 70), string.Empty, ppolicy)){
				Application.OpenURL ("http://developer.example/privacy-policy/");
			}
			// A stored value of 0, which is also the default, means sound on. Only one of the two
			// sound buttons is drawn each frame, so a click flips the setting and stops or starts
			// the music to match.
			if (PlayerPrefs.GetInt("Sound",0) == 0){
				if(GUI.Button(new Rect(Swidth/2-200,Sheight/2+20,224,224), string.Empty,sound_)){
					PlayerPrefs.SetInt("Sound",1);
					game_sound.audio.Stop();
				}
			} else{
				if(GUI.Button(new Rect(Swidth/2-200,Sheight/2+20,224,224), string.Empty,sound_off)) {
					PlayerPrefs.SetInt("Sound",0);
					game_sound.audio.Play();
				}
			}
		}
		else if(GUI.Button(new Rect(0,0,Swidth,Sheight), string.Empty,help_screen)){
			help_bool = false;
		}
	}
	public static void AutoResize(int screenWidth ,  int screenHeight ){
		// Scale factors from the design size to the screen: a 1920 by 1200 screen gives 1.5 by
		// 1.5, so the like button at x 1041 lands near 1561.
		Vector2 resizeRatio = new Vector2( Screen.width/UnityBuiltins.parseFloat(screenWidth), Screen.height/UnityBuiltins.parseFloat(screenHeight)  );
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1));
	}
	public virtual void  Main (){}
}
