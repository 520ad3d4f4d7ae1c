/*
 * Drives the tagged Player vehicle from touch and tilt on mobile. Start finds GameControl, and one
 * second later selectPlayer finds the player and starts an endless coroutine. On each pass, that
 * coroutine copies settings from the player's CarController and applies air-tilt torque from the
 * accelerometer. Update treats a screen zone, placed by Awake, as a gas or brake pad chosen by
 * isGas or isBrake. While the pad is held it spins or stops a tyre and eases the camera zoom.
 * OnGUI draws the pad while the game is neither over nor paused.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class VehicleMobileController : MonoBehaviour
{
	public Vector2 dir = Vector2.zero;
	public GameObject testObject;
	public Vector2 force;
	public int power;
	public int reverse;
	public float Rotation;
	public int zoom;
	public int normal = 10;
	public float smooth;
	public bool on_roof;
	public bool isgrounded;
	public bool isGas;
	public bool isBrake;
	public GameControl game_control;
	public GameObject agla_tyre;
	public GameObject pichla_tyre;
	public bool start;
	public int power_force;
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
	public GUIStyle Gas_btn_style;
	public GUIStyle Brake_btn_style;

	public void Start()
	{
		game_control = (GameControl)GameObject.FindWithTag("GameControl").GetComponent(typeof(GameControl));
		StartCoroutine(selectPlayer());
	}

	public IEnumerator selectPlayer()
	{
		// Until this wait ends, start stays false and CoUpdate does nothing.
		yield return new WaitForSeconds(1);
		testObject = GameObject.FindWithTag("Player");
		start = true;
		// Because it is started by name, StopCoroutine with the string "CoStart" can stop it.
		StartCoroutine("CoStart");
	}

	public IEnumerator CoStart()
	{
		// CoUpdate contains no yield, so its body runs when it is called here, and StartCoroutine
		// receives an already empty enumerator.
		for(;;)
			yield return StartCoroutine(CoUpdate());
	}

	public IEnumerator CoUpdate()
	{
		if (start)
		{
			// The settings are re-read on every pass, so changes to the player's CarController
			// reach this script without a restart.
			force = ((CarController)testObject.GetComponent(typeof(CarController))).force;
			power = ((CarController)testObject.GetComponent(typeof(CarController))).power;
			reverse = ((CarController)testObject.GetComponent(typeof(CarController))).reverse;
			Rotation = ((CarController)testObject.GetComponent(typeof(CarController))).Rotation;
			isgrounded = ((CarController)testObject.GetComponent(typeof(CarController))).isgrounded;
			on_roof = ((CarController)testObject.GetComponent(typeof(CarController))).on_roof;
			zoom = ((CarController)testObject.GetComponent(typeof(CarController))).zoom;
			normal = ((CarController)testObject.GetComponent(typeof(CarController))).normal;
			smooth = ((CarController)testObject.GetComponent(typeof(CarController))).smooth;
			agla_tyre = ((CarController)testObject.GetComponent(typeof(CarController))).agla_tyre;
			pichla_tyre = ((CarController)testObject.GetComponent(typeof(CarController))).pichla_tyre;
			power_force = ((CarController)testObject.GetComponent(typeof(CarController))).power_force;

			// Only the x axis of the tilt is used; a tilt beyond 0.2 either way counts as a lean.
			dir.x = Input.acceleration.x;

			// In the air, tilt 0.5 skips this and applies only -Rotation below, while tilt -0.5
			// applies only +Rotation. Between -0.2 and 0.2, both torques apply and cancel.
			if (!isgrounded && !(dir.x >= 0.2f))
				testObject.rigidbody2D.AddTorque(Rotation);

			if (!isgrounded && !(dir.x <= -0.2f))
				testObject.rigidbody2D.AddTorque(-Rotation);
		}
		return UnityRuntimeServices.EmptyEnumerator;
	}

	public void Update()
	{
		// Touches are read only while the game is neither over nor paused, so Fire_Btn keeps its
		// last value through a pause.
		if (!game_control.gameOver_ && !game_control.pause_)
		{
			FireButoon();

			if (Fire_Btn)
			{
				// With both isGas and isBrake set, the brake branch runs after the gas branch in
				// the same frame and gets the last say on zoom.
				if (isGas)
					if (isgrounded && !on_roof)
					{
						// Negative torque spins agla_tyre clockwise. Gas on the roof or in the air
						// only eases the camera back to normal.
						agla_tyre.rigidbody2D.AddTorque(-power_force);
						// Lerp by Time.deltaTime * smooth closes a fraction of the gap each frame.
						// With smooth 2 at 60 fps, that is about 3.3% of the distance to zoom.
						UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, zoom, Time.deltaTime * smooth);
					}
					else UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, normal, Time.deltaTime * smooth);

				if (isBrake)
					if (isgrounded && !on_roof)
					{
						// Braking sets the spin of pichla_tyre straight to zero rather than
						// applying counter-torque.
						pichla_tyre.rigidbody2D.angularVelocity = 0;
						UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, zoom, Time.deltaTime * smooth);
					}
					else UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, normal, Time.deltaTime * smooth);
			}
		}
	}

	public void FireButoon()
	{
		// Tracks one finger at a time. A finger that lands in touchZone and is not already tracked
		// becomes lastFingerId, counts a tap and raises Fire_Btn_down on its Began phase. Fire_Btn
		// stays true while that finger is down and clears, along with the id, when it ends or is
		// cancelled.
		int count = Input.touchCount;

		for (int i = 0; i < count; i++)
		{
			var touch = Input.GetTouch(i);
			var hitTouchZone = false;
			var fingerPos = touch.position;
			// Touch positions count y from the bottom, while GUI Rects count it from the top, so y
			// is flipped before the hit test.
			fingerPos.y = Screen.height - fingerPos.y;
			if (touchZone.Contains(fingerPos))
				hitTouchZone = true;

			// Every touch that does not start tracking clears Fire_Btn_down. With several fingers,
			// the last one in the loop decides its value.
			if (hitTouchZone && (lastFingerId == -1 || lastFingerId != touch.fingerId))
				{
					lastFingerId = touch.fingerId;
					// A tap while tapTimeWindow is positive adds to tapCount. Otherwise the tap
					// opens a new window of tapTimeDelta, 0.3 seconds by default.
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
				else Fire_Btn_down = false;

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

	/// <summary>
	/// Places the pad from a 1280x800 layout. On a 1920x1200 screen, ratio.x is 1.5, so the pad is
	/// 240 by 228 pixels and sits 20 pixels in from the bottom corner. Both sides scale by ratio.x
	/// alone.
	/// </summary>
	public void Awake()
	{
		Swidth = 1280;
		Sheight = 800;
		ratio.x = Screen.width / Swidth;
		ratio.y = Screen.height / Sheight;

		if (isGas)
			touchZone = new Rect(Screen.width - 160 * ratio.x - 20, Screen.height - 152 * ratio.x - 20, 160 * ratio.x, 152 * ratio.x);

		// With both flags set, the brake placement wins because it is assigned last.
		if (isBrake)
			touchZone = new Rect(20, Screen.height - 152 * ratio.x - 20, 160 * ratio.x, 152 * ratio.x);
	}

	public void OnGUI()
	{
		// The button's return value is ignored, so the pad only draws the image. Presses are
		// detected by FireButoon from raw touches.
		if (!game_control.gameOver_ && !game_control.pause_)
		{
			if (isGas)
				GUI.Button(touchZone, string.Empty, Gas_btn_style);

			if (isBrake)
				GUI.Button(touchZone, string.Empty, Brake_btn_style);
		}
	}
}
