/*
 * Fire button for the vehicle. A new touch in a bottom-left zone calls FireRocket on the
 * BulletScripts of the Shell and Bullet objects and enables the muzzle flash renderer. Start finds
 * GameControl at once and, after 0.1 seconds, the tagged Shell, Bullet and Muzzle objects. Touches
 * are read each frame only while the game is neither over nor paused.
 */
using UnityEngine;

[System.Serializable]
public class VehicleShootButton : MonoBehaviour
{
	public Sprite DownClick;
	public Sprite UpClick;
	public GameObject testObject;
	public GameObject testObject1;
	public Renderer flash;
	public GameControl game_control;
	private float fingerDownTime;
	public int tapCount;
	public float tapTimeWindow;
	public Rect touchZone;
	public bool touchPad;
	public int lastFingerId = -1;
	public float tapTimeDelta = 0.3f;
	public bool Fire_Btn;
	public bool Fire_Btn_down;
	public float Swidth;
	public float Sheight;
	public Vector2 ratio;
	public GUIStyle Fire_btn_style;

	public System.Collections.IEnumerator Start()
	{
		game_control = (GameControl)GameObject.FindWithTag("GameControl").GetComponent(typeof(GameControl));
		yield return new UnityEngine.WaitForSeconds(0.1f);
		testObject = GameObject.FindWithTag("Shell");
		testObject1 = GameObject.FindWithTag("Bullet");
		flash = GameObject.FindWithTag("Muzzle").renderer;
	}

	/// <summary>
	/// Fires both scripts and shows the flash the same way Update does, but without the touch check
	/// or the sprite change.
	/// </summary>
	public void FireBullet()
	{
		((BulletScript)testObject.GetComponent(typeof(BulletScript))).FireRocket();
		((BulletScript)testObject1.GetComponent(typeof(BulletScript))).FireRocket();
		flash.renderer.enabled=true;
	}

	public void Update()
	{
		if (!game_control.gameOver_ && !game_control.pause_)
		{
			FireButoon();
	
			// A held finger does not refire, because Fire_Btn_down is cleared each frame and set only
			// by a new finger's touch in the zone.
			if (Fire_Btn_down)
			{
				((BulletScript)testObject.GetComponent(typeof(BulletScript))).FireRocket();
				((BulletScript)testObject1.GetComponent(typeof(BulletScript))).FireRocket();
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = UpClick;
				flash.renderer.enabled=true;
			}
		}
	}

	public void FireButoon()
	{
		int count = Input.touchCount;
		// Fire_Btn_down is reset before the loop rather than by each non-tracking touch. A second
		// finger outside the zone therefore cannot cancel a fresh press in the same frame.
		Fire_Btn_down = false;

		for (int i = 0; i < count; i++)
		{
			var touch = Input.GetTouch(i);
			var hitTouchZone = false;
			var fingerPos = touch.position;
			fingerPos.y = Screen.height - fingerPos.y;
			if (touchZone.Contains(fingerPos))
				hitTouchZone = true;

			// A finger already being tracked fails this test, so it cannot raise Fire_Btn_down
			// again until it lifts and lastFingerId returns to -1.
			if (hitTouchZone && (lastFingerId == -1 || lastFingerId != touch.fingerId))
				{
					lastFingerId = touch.fingerId;
					if (tapTimeWindow > 0)
						tapCount++;
					else
					{
						tapCount = 1;
						tapTimeWindow = tapTimeDelta;
					}

					if (touch.phase == TouchPhase.Began)
						Fire_Btn_down = true;
				}

			// Ending or cancelling the tracked finger clears Fire_Btn_down even if it was raised
			// earlier in this loop.
			if (lastFingerId == touch.fingerId)
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				{
					Fire_Btn = false;
					Fire_Btn_down = false;
					lastFingerId = -1;
				}
				else Fire_Btn = true;
		}
	}

	public void Awake()
	{
		Swidth = 1280;
		Sheight = 800;
		ratio.x = Screen.width / Swidth;
		ratio.y = Screen.height / Sheight;

		// The zone is the same bottom-left 160x152 layout rect as the brake pad, scaled by
		// ratio.x, which gives 240 by 228 on a 1920x1200 screen.
		touchZone = new Rect(20, Screen.height - 152 * ratio.x - 20, 160 * ratio.x, 152 * ratio.x);
	}

	/// <summary>
	/// Nothing is drawn here; the button's look comes from the SpriteRenderer sprite set in Update.
	/// </summary>
	public void OnGUI()
	{
		if (!game_control.gameOver_ && !game_control.pause_)
		{

		}
	}
}
