/*
 * Draws the score and a texture with immediate-mode GUI. Both are laid out for 1920x1200 and
 * scaled to the current screen.
 */
using UnityEngine;

[System.Serializable]
public class ScoreSystem : MonoBehaviour
{
	/// <summary>
	/// Being static, the score is one value shared across all instances. Start reloads it from the
	/// Score preference.
	/// </summary>
	public static int myScore;
	public GUIStyle TextStyle = new GUIStyle();
	public float native_width = 1920;
	public float native_height = 1200;
	public int LeftRight = 4;
	public int UpDown1 = 4;
	public int ForwardBackward = 4;
	public int UpDown2 = 4;
	public Texture2D GuiTexture;

	public void Start()
	{
		myScore = PlayerPrefs.GetInt("Score", 0);
	}

	public void OnGUI()
	{
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		// On a 960x600 screen, rx and ry are both 0.5, so the texture set at 60,60 with size 160
		// draws at 30,30 with size 80.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

		// The four ints are used as x, y, width and height in that order.
		GUI.Label(new Rect(LeftRight, UpDown1, ForwardBackward, UpDown2), " " + myScore, TextStyle);
		GUI.DrawTexture(new Rect(60, 60, 160, 160), GuiTexture);
	}
}
