/*
 * Shows the vehicle chosen by the "Vehicle" preference and lets the arrow buttons step through
 * vehicle_. The saved index is what GameControl.Start later uses to pick from its Vehicles array.
 * OK goes on to the chosen track's scene, and back returns to scene index 1.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

//Vehicle Selection//
[System.Serializable]
public class VehicleSelectUI : MonoBehaviour {
	
	public Texture bg_;
	public GUIStyle left_btn;
	public GUIStyle right_btn;
	public GUIStyle ok_btn;
	public GUIStyle back_btn;
	public Texture[] vehicle_;
	public GameObject game_sound;
	public int Swidth = 1280;
	public int Sheight = 800;
	// Used to show what each code does, so if player did not turn off sound system it will play//
	public virtual void Start (){
		if (PlayerPrefs.GetInt("Sound",0) == 0) game_sound.audio.Play();
	}
	public virtual void Update (){}
	public virtual void OnGUI (){
		AutoResize(Swidth, Sheight);
		GUI.DrawTexture(new Rect(0, 0, Swidth, Sheight), bg_);
		int selectedVehicle = PlayerPrefs.GetInt("Vehicle",0);
		// Centered on the 1280 by 800 layout by offsetting half the image's width and height.
		GUI.DrawTexture(new Rect(Swidth/2-vehicle_[selectedVehicle].width/2, Sheight/2-vehicle_[selectedVehicle].height/2, vehicle_[selectedVehicle].width, vehicle_[selectedVehicle].height), vehicle_[selectedVehicle]);
		if(PlayerPrefs.GetInt("Vehicle",0) != 0){
			if(GUI.Button(new Rect(Swidth/2-112-260,Sheight/2-112+35,112,155), string.Empty,left_btn)){
				PlayerPrefs.SetInt ("Vehicle", (PlayerPrefs.GetInt("Vehicle",0)-1));
			}
			
		}
		// Arrows are drawn only when the step stays within vehicle_, so the saved index stays in
		// range.
		if(PlayerPrefs.GetInt("Vehicle",0) < vehicle_.Length-1){
			if(GUI.Button(new Rect(Swidth/2+260,Sheight/2-112+35,112,155), string.Empty,right_btn))PlayerPrefs.SetInt ("Vehicle", (PlayerPrefs.GetInt("Vehicle",0)+1));
		}
		// The scene is looked up by name, so track index 2 loads the scene called Track2.
		if(GUI.Button(new Rect(Swidth/2,Sheight/2+140,306, 218), string.Empty,ok_btn)){Application.LoadLevel ("Track"+PlayerPrefs.GetInt("Track",0));}
		if(GUI.Button(new Rect(Swidth/2-306,Sheight/2+140,306, 218), string.Empty,back_btn)){Application.LoadLevel (1);}
		
	}
	public static void AutoResize(int screenWidth ,  int screenHeight ){
		Vector2 resizeRatio = new Vector2( Screen.width/UnityBuiltins.parseFloat(screenWidth), Screen.height/UnityBuiltins.parseFloat(screenHeight)  );
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1));
	}
	public virtual void  Main (){}
}
