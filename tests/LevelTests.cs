/*
 * Drives the in-game scripts of a track through the Scene helpers. Each test builds a level with
 * Level() or Add, fills in the component fields a scene would hold, and drives it with SendMessage
 * calls, held keys, touches and Engine.Frame or Engine.Run steps. It then checks transforms,
 * rigidbody velocities, PlayerPrefs, Time.timeScale and the loaded level. Time.timeScale,
 * PlayerPrefs, Input and ScoreSystem.myScore are static, so each test relies on the Scene
 * constructor's reset and on the order of its own steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	[Fact]
	public void PauseMenuResumeAndTheWayOutSetTime()
	{
		Level();
		// The three tagged HUD objects and the player become the four pause targets; the loop
		// below checks that they are hidden or muted on pause and come back on resume.
		GameObject[] hud = { Add<Renderer>("Shell", "Shell").gameObject, Add<Renderer>("Bullet", "Bullet").gameObject, Add<Renderer>("Muzzle", "Muzzle").gameObject };
		GameObject panel = new GameObject("PausePanel");
		// The panel starts inactive, so the first pause is what makes it visible.
		panel.SetActive(false);
		PauseMenu pause = Button<PauseMenu>("Pause");
		ResumePause resume = Button<ResumePause>("Resume");
		resume.isNoTarget = true;
		pause.target1 = hud[0]; pause.target2 = hud[1]; pause.target3 = hud[2]; pause.target4 = Player;
		pause.testObject = resume.testObject1 = panel;
		resume.testObject = pause.gameObject;
		Engine.Run(0.2f);
		// Three rounds: the first two unpause by clicking the pause button a second time, and the
		// third unpauses through ResumePause. Every round must leave timeScale at 1, the panel
		// hidden, the HUD shown and the player's audio enabled.
		for (int i = 0; i < 3; i++)
		{
			pause.gameObject.SendMessage("OnMouseUp");
			Assert.Equal(0, Time.timeScale);
			Assert.True(panel.activeSelf);
			Assert.All(hud, h => Assert.False(h.activeSelf));
			Assert.False(Player.audio.enabled);
			(i < 2 ? pause.gameObject : resume.gameObject).SendMessage("OnMouseUp");
			Assert.False(pause.isPause);
			Assert.Equal(1, Time.timeScale);
			Assert.False(panel.activeSelf);
			Assert.All(hud, h => Assert.True(h.activeSelf));
			Assert.True(Player.audio.enabled);
		}

		Time.timeScale = 0;
		Button<PauseToMenu>("Menu").gameObject.SendMessage("OnMouseUp");
		Engine.Frame(0.02f);
		Assert.Equal("Main Menu", Application.loadedLevelName);
		// timeScale is forced to 0 again so that the final assertion shows BackToVehicleSel puts
		// it back to 1.
		Time.timeScale = 0;
		Button<BackToVehicleSel>("Back").gameObject.SendMessage("OnMouseUp");
		Engine.Frame(0.02f);
		Assert.Equal("VehicleLevelSelector", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AFlippedCarIsPutUprightAndLifted()
	{
		Level();
		ResetVehicleButton button = Button<ResetVehicleButton>("Reset");
		Engine.Run(0.2f);
		button.gameObject.SendMessage("OnMouseUpAsButton");
		// Pressing reset on an upright car leaves y at the spawn height of 5.
		Assert.Equal(5, Player.transform.position.y);
		Player.transform.eulerAngles = new Vector3(0, 0, 180);
		Engine.Frame(0.02f);
		button.gameObject.SendMessage("OnMouseUpAsButton");
		// After a flip the press rights the car and raises it from 5 to 8; the R key below raises
		// it again from 8 to 11. Each reset of a flipped car adds 3 to its current y.
		Assert.Equal(new Vector3(0, 8, 0), Player.transform.position);
		Assert.Equal(0, Player.transform.eulerAngles.z);
		Player.transform.eulerAngles = new Vector3(0, 0, 180);
		Hold(KeyCode.R, 0.02f);
		Assert.Equal(11, Player.transform.position.y, 3);
		Assert.Equal(0, Player.transform.eulerAngles.z);
	}

	/// <summary>
	/// Builds a barrel whose rocket prefab is tagged Rocket and has a Rigidbody2D, so fired rockets
	/// can be counted by tag and their velocities read. Both barrels share one muzzle flash
	/// renderer.
	/// </summary>
	static BulletScript Barrel(string tag, Renderer flash)
	{
		BulletScript barrel = Add<BulletScript>(tag, tag);
		barrel.rocket = Prefab("Rocket", "Rocket").AddComponent<Rigidbody2D>();
		barrel.flash = flash;
		return barrel;
	}

	[Fact]
	public void FireSendsRocketsAlongTheBarrelsAndTheGunAims()
	{
		Level();
		Renderer flash = Add<SpriteRenderer>("Muzzle", "Muzzle");
		// Turning the Shell barrel by 90 degrees should send its rocket along +y, while the
		// unrotated Bullet barrel fires along +x.
		Barrel("Shell", flash).transform.eulerAngles = new Vector3(0, 0, 90);
		Barrel("Bullet", flash);
		Button<VehicleShootButton>("Shoot");
		Engine.Run(0.2f);
		Assert.False(flash.enabled);
		Input.held.Add(KeyCode.Mouse0);
		Engine.Frame(0.02f);
		Assert.True(flash.enabled);
		Rigidbody2D[] rockets = GameObject.FindGameObjectsWithTag("Rocket").Select(r => r.rigidbody2D).ToArray();
		Assert.Equal(2, rockets.Length);
		// The rotated velocity is compared with a tolerance because the 90-degree rotation leaves
		// float error in y. The unrotated barrel's x is exact.
		Assert.Contains(rockets, r => System.Math.Abs(r.velocity.y - 10) < 1e-3f);
		Assert.Contains(rockets, r => r.velocity.x == 10);
		Input.held.Remove(KeyCode.Mouse0);
		Engine.Frame(0.02f);
		Assert.False(flash.enabled);

		// The mouse fire left 2 rockets. The Began frame adds 2 more for a total of 4, and the
		// count must stay at 4 through the two Stationary frames.
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Stationary })
		{
			Input.touches.Clear();
			Input.touches.Add(new Touch { fingerId = 3, position = new Vector2(100, 100), phase = phase });
			Input.touches.Add(new Touch { fingerId = 4, position = new Vector2(900, 400) });
			Engine.Frame(0.02f);
			Assert.Equal(4, Count("Rocket"));
		}

		GunRotate gun = Add<GunRotate>("Gun");
		gun.target = gun.transform;
		// Because the mouse sits 100 pixels right of and 100 above the gun's screen point, dx
		// equals dy and the expected aim is 45 degrees.
		Input.mousePosition = UnityEngine.Camera.main.WorldToScreenPoint(Vector3.zero) + new Vector3(100, 100, 0);
		Engine.Frame(0.02f);
		Assert.Equal(45, gun.transform.eulerAngles.z, 3);
	}

	/// <summary>
	/// Builds a shot with a collider, a broken-crate prefab tagged Broken, a hole prefab tagged
	/// Hole and a clip, so each outcome can be counted by tag.
	/// </summary>
	static OnCollision Shot()
	{
		OnCollision shot = Add<OnCollision>("Shot");
		shot.gameObject.AddComponent<Collider2D>();
		shot.crate = Prefab("BrokenCrate", "Broken").transform;
		shot.bullethole = Prefab("Hole", "Hole").transform;
		shot.bulletClip = new AudioClip();
		return shot;
	}

	[Fact]
	public void ShotsMissThePlayerBreakCratesAndHoleTheGround()
	{
		Level();
		OnCollision shot = Shot();
		shot.gameObject.AddComponent<BulletIgnoreVehicles>();
		Engine.Frame(0.02f);
		// BulletIgnoreVehicles must register the player and shot colliders as ignored by the
		// second frame.
		Assert.True(Physics2D.GetIgnoreCollision(Player.collider2D, shot.collider2D));
		GameObject crate = Add<Collider2D>("Crate", "Crate").gameObject;
		shot.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = crate });
		Engine.Frame(0.02f);
		// Hitting a crate destroys both the crate and the shot, and leaves exactly one Broken
		// object.
		Assert.False(crate || shot);
		Assert.Equal(1, Count("Broken"));

		shot = Shot();
		// Ground is recognised here by the Terrain tag. The shot plays its clip, loses its
		// collider, leaves one hole and lives on for between 0.4 and 0.5 seconds.
		shot.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Add<Collider2D>("Ground", "Terrain").gameObject });
		Engine.Frame(0.02f);
		Assert.Same(shot.bulletClip, shot.audio.lastOneShot);
		Assert.Null(shot.collider2D);
		Assert.Equal(1, Count("Hole"));
		Engine.Run(0.4f);
		Assert.True(shot);
		Engine.Run(0.1f);
		Assert.False(shot);

		DestroyScript smoke = Add<DestroyScript>("Smoke");
		// With destroy at 0.3 the smoke is still alive at 0.26 s and gone by 0.36 s.
		smoke.destroy = 0.3f;
		Engine.Run(0.26f);
		Assert.True(smoke);
		Engine.Run(0.1f);
		Assert.False(smoke);
	}

	[Fact]
	public void FinishingAwardsStarsAndStopsTheGame()
	{
		Level();
		YouWon won = Add<YouWon>("Finish");
		GameObject[] hud = Enumerable.Range(0, 6).Select(i => new GameObject("Hud" + i)).ToArray();
		won.pauseBt = hud[0]; won.resetBt = hud[1]; won.gasBt = hud[2]; won.brakeBt = hud[3]; won.shootBt = hud[4]; won.scoresys = hud[5];
		won.StarMenu = new GameObject("StarMenu");
		won.StarMenu.SetActive(false);
		won.Star1 = new GameObject("Star1"); won.Star2 = new GameObject("Star2"); won.Star3 = new GameObject("Star3");
		Rigidbody2D blasted = Add<Rigidbody2D>("Target");
		blasted.gameObject.AddComponent<BlastEffect>();
		Engine.Run(0.2f);
		// BlastEffect must have set this exact velocity by 0.2 s.
		Assert.Equal(new Vector2(-800, 1500), blasted.velocity);
		// Scores are tried from high to low (450, 250, 50 for 3, 2, 1 stars). The expected flags
		// turn Star2 and Star3 off again, so each frame must set every star both ways, not only
		// switch them on.
		for (int stars = 3; stars > 0; stars--)
		{
			ScoreSystem.myScore = new[] { 50, 250, 450 }[stars - 1];
			Engine.Frame(0.02f);
			Assert.Equal(new[] { true, stars > 1, stars > 2 }, new[] { won.Star1.activeSelf, won.Star2.activeSelf, won.Star3.activeSelf });
		}
		// The player's collider entering the finish trigger ends the run. The six HUD objects then
		// test false, the player's audio is off, the star menu shows and time stops.
		won.gameObject.SendMessage("OnTriggerEnter2D", Player.collider2D);
		Engine.Frame(0.02f);
		Assert.All(hud, h => Assert.False(h));
		Assert.False(Player.audio.enabled);
		Assert.True(won.StarMenu.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	/// <summary>
	/// Coins need an Animation and a Collider2D. Touch below relies on the collider being removed
	/// once a coin is collected.
	/// </summary>
	static T Coin<T>(string name) where T : MonoBehaviour
	{
		T coin = Add<T>(name);
		coin.gameObject.AddComponent<Animation>();
		coin.gameObject.AddComponent<Collider2D>();
		return coin;
	}

	/// <summary>The engine reports a trigger contact only while the coin still has its collider.</summary>
	static void Touch(Component coin, Collider2D player)
	{
		if (coin.collider2D) coin.gameObject.SendMessage("OnTriggerEnter2D", player);
		Engine.Frame(0.02f);
	}

	[Fact]
	public void CoinsAddTheirValueOnceAndGo()
	{
		// ScoreSystem reads the stored score of 10 into myScore on its first frame.
		PlayerPrefs.SetInt("Score", 10);
		Add<ScoreSystem>("Score").TextStyle = new GUIStyle();
		Engine.Frame(0.02f);
		Assert.Equal(10, ScoreSystem.myScore);
		Collider2D player = Add<Collider2D>("Car", "Player");
		Coin5cScript five = Coin<Coin5cScript>("Coin5");
		Coin25cScript quarter = Coin<Coin25cScript>("Coin25");
		Coin100cScript dollar = Coin<Coin100cScript>("Coin100");
		five.coinClip = quarter.coinClip = dollar.coinClip = new AudioClip();
		Touch(five, player);
		// The second touch is skipped because the collected coin has lost its collider, so the
		// score goes 10 + 5 = 15 and not 20.
		Touch(five, player);
		Assert.Equal(15, PlayerPrefs.GetInt("Score"));
		Assert.Same(five.coinClip, five.audio.lastOneShot);
		// With Sound set to 1 the next coins play no clip, but they still add their value: 15 + 25
		// + 100 = 140, in PlayerPrefs and in myScore alike.
		PlayerPrefs.SetInt("Sound", 1);
		Touch(quarter, player);
		Touch(dollar, player);
		Assert.Equal(140, PlayerPrefs.GetInt("Score"));
		Assert.Equal(140, ScoreSystem.myScore);
		Assert.Null(quarter.audio.lastOneShot);
		Assert.Equal("", quarter.animation.played);
		// Collected coins survive 0.85 s and are all gone by 1.05 s.
		Engine.Run(0.85f);
		Assert.True(five && dollar);
		Engine.Run(0.2f);
		Assert.False(five || quarter || dollar);
	}

	[Fact]
	public void KeysDriveTheCarAndFlippedTooLongEndsTheGame()
	{
		GameControl control = Level("Level 1");
		Hold(KeyCode.W, 0.2f);
		CarController driver = Driver;
		// Holding W for 0.2 s must spin agla_tyre negative and widen the camera past size 15.
		Assert.True(driver.agla_tyre.rigidbody2D.angularVelocity < 0);
		Assert.True(UnityEngine.Camera.main.orthographicSize > 15);
		// pichla_tyre is given a spin so the S key can be seen to stop it.
		driver.pichla_tyre.rigidbody2D.angularVelocity = 30;
		Hold(KeyCode.S, 0.02f);
		Assert.Equal(0, driver.pichla_tyre.rigidbody2D.angularVelocity);

		Rigidbody2D body = Player.rigidbody2D;
		// The car is lifted to y 20 so that A and D act while it is in the air. A spins it
		// positive and D must reduce that spin.
		Player.transform.position = new Vector3(0, 20, 0);
		Hold(KeyCode.A, 0.1f);
		float spin = body.angularVelocity;
		Assert.True(spin > 0);
		Hold(KeyCode.D, 0.1f);
		Assert.True(body.angularVelocity < spin);
		body.angularVelocity = 0;
		Player.transform.eulerAngles = Vector3.zero;
		body.velocity = new Vector2(300, 0);
		Engine.Frame(0.02f);
		// A velocity of 300 is cut back to a magnitude of 200 within one frame.
		Assert.Equal(200, body.velocity.magnitude, 3);
		body.velocity = Vector2.zero;

		// At x 1001 on "Level 1" Lock1 stays 0. It becomes 1 only once the loaded level name reads
		// Track0, so the unlock depends on the current level name as well as on the position.
		Player.transform.position = new Vector3(1001, 5, 0);
		Engine.Frame(0.02f);
		Assert.Equal(0, PlayerPrefs.GetInt("Lock1"));
		Application.loadedLevelName = "Track0";
		Engine.Frame(0.02f);
		Assert.Equal(1, PlayerPrefs.GetInt("Lock1"));

		GameObject crate = Add<Collider2D>("Crate", "Crate").gameObject;
		// A crate hitting the player is destroyed and replaced by the BrokenCrate prefab that
		// Level() set on the CarController.
		Player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = crate });
		Engine.Frame(0.02f);
		Assert.False(crate);
		Assert.Equal(1, Count("Broken"));

		Assert.True(Player.audio.isPlaying);
		// A car left upside down ends the game after between 2.9 and 3.1 seconds, and its engine
		// sound stops.
		Player.transform.eulerAngles = new Vector3(0, 0, 180);
		Engine.Run(2.9f);
		Assert.False(control.gameOver_);
		Engine.Run(0.2f);
		Assert.True(control.gameOver_);
		Assert.False(Player.audio.isPlaying);
	}

	/// <summary>
	/// The pedal object is inactive while isGas and isBrake are set, so both are in place before
	/// the component runs on activation.
	/// </summary>
	static VehicleMobileController Pedal(bool gas)
	{
		GameObject pedal = new GameObject(gas ? "Gas" : "Brake");
		pedal.SetActive(false);
		VehicleMobileController controller = pedal.AddComponent<VehicleMobileController>();
		controller.isGas = gas;
		controller.isBrake = !gas;
		pedal.SetActive(true);
		return controller;
	}

	static void Finger(Rect zone, TouchPhase phase)
	{
		Input.touches.Clear();
		// The touch lands at the zone's centre. Its y is flipped, since the zone is measured from
		// the top and touches from the bottom. With the 800-pixel screen a zone at y 700 and
		// height 100 gives 800 − 700 − 50 = 50.
		Input.touches.Add(new Touch { fingerId = 1, position = new Vector2(zone.x + zone.width / 2, Screen.height - zone.y - zone.height / 2), phase = phase });
		Engine.Frame(0.02f);
		// The touch is cleared after an Ended frame, so later frames carry no finger.
		if (phase == TouchPhase.Ended) Input.touches.Clear();
	}

	[Fact]
	public void TouchZonesAndTiltDriveTheCar()
	{
		Level();
		VehicleMobileController gas = Pedal(true), brake = Pedal(false);
		Engine.Run(1.1f);
		Rigidbody2D front = Driver.agla_tyre.rigidbody2D, rear = Driver.pichla_tyre.rigidbody2D;
		Finger(gas.touchZone, TouchPhase.Began);
		Finger(gas.touchZone, TouchPhase.Stationary);
		Finger(gas.touchZone, TouchPhase.Ended);
		float spin = front.angularVelocity;
		Assert.True(spin < 0);
		Engine.Run(0.1f);
		// Releasing the gas leaves the front tyre's spin exactly as it was, with no further torque
		// added over 0.1 s.
		Assert.Equal(spin, front.angularVelocity);
		rear.angularVelocity = 30;
		Finger(brake.touchZone, TouchPhase.Began);
		Assert.Equal(0, rear.angularVelocity);

		Player.transform.position = Vector3.zero;
		Engine.Run(0.1f);
		Assert.Equal(0, Player.rigidbody2D.angularVelocity);
		// Without tilt the body gains no spin. A 0.5 x tilt must turn it negative.
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Engine.Run(0.1f);
		Assert.True(Player.rigidbody2D.angularVelocity < 0);
	}

	[Fact]
	public void CameraFollowsZoomsAndTheEngineSoundFollowsSpeed()
	{
		Level();
		Transform cam = UnityEngine.Camera.main.transform;
		Engine.Run(0.2f);
		// After 0.2 s the camera must sit exactly at (2, 7, 0). Raising min_height to 10 then
		// lifts it to y 10.
		Assert.Equal(new Vector3(2, 7, 0), cam.position);
		cam.gameObject.GetComponent<CameraScript>().min_height = 10;
		Engine.Frame(0.02f);
		Assert.Equal(10, cam.position.y);
		Assert.True(Player.audio.isPlaying);
		foreach (float speed in new[] { 10f, 50f, 0f })
		{
			Player.rigidbody2D.velocity = new Vector2(speed, 0);
			Engine.Frame(0.02f);
			// Pitch follows speed / 5, clamped to 1–3: 10 gives 2, 50 gives 10 clamped to 3, and 0
			// gives 1 after clamping up.
			Assert.Equal(Mathf.Clamp(speed / 5, 1, 3), Player.audio.pitch);
		}
		// With Sound at 1 a newly added MotorPitch must not start its audio.
		PlayerPrefs.SetInt("Sound", 1);
		MotorPitch quiet = Add<AudioSource>("Quiet").gameObject.AddComponent<MotorPitch>();
		quiet.gameObject.AddComponent<Rigidbody2D>();
		Engine.Frame(0.02f);
		Assert.False(quiet.audio.isPlaying);

		// The engine is reset so that CameraFOV runs on a bare camera. Each C press swaps the size
		// between about 15 and about 10 within a second.
		Engine.Reset();
		UnityEngine.Camera lens = Add<UnityEngine.Camera>("Camera", "MainCamera");
		lens.orthographicSize = 15;
		lens.gameObject.AddComponent<CameraFOV>();
		Hold(KeyCode.C, 0.02f);
		Engine.Run(1);
		Assert.True(lens.orthographicSize < 10.1f);
		Hold(KeyCode.C, 0.02f);
		Engine.Run(1);
		Assert.True(lens.orthographicSize > 14.9f);
	}

	[Fact]
	public void TheWorldLaysBackgroundsAndDropsCratesAhead()
	{
		GameControl control = Level();
		bg back = Add<bg>("Background");
		back.bg_ = Prefab("Segment", "Segment");
		CratesSpawner spawner = Add<CratesSpawner>("Crates");
		spawner.transform.position = new Vector3(50, 20, 0);
		spawner.box = Prefab("Crate", "Crate");
		Engine.Run(0.2f);
		Assert.Equal(0, Count("Segment"));
		Player.transform.position = new Vector3(70, 5, 0);
		Engine.Run(0.1f);
		Assert.Equal(406, GameObject.Find("Segment").transform.position.x);
		Assert.Equal(1, Count("Segment"));
		// By about 8.1 s of running no crate has spawned. The next 0.1 s drops three at the
		// spawner's x of 50, and 6 s later three more appear at x 210.
		Engine.Run(7.8f);
		Assert.Equal(0, Count("Crate"));
		Engine.Run(0.1f);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Crate").Count(c => c.transform.position.x == 50));
		Engine.Run(6);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Crate").Count(c => c.transform.position.x == 210));
		// After GameOver another 6.1 s adds no crates, so the total stays at 6.
		control.GameOver();
		Engine.Run(6.1f);
		Assert.Equal(6, Count("Crate"));
	}

	[Fact]
	public void CratesBehindAndBrokenCratesGoAway()
	{
		Level();
		DestroyOffObj near = Add<DestroyOffObj>("Near"), far = Add<DestroyOffObj>("Far");
		// An object 1500 to the left is destroyed within 0.08 s while the one at the origin
		// survives.
		far.transform.position = new Vector3(-1500, 0, 0);
		DestroyedCrateScript broken = Add<DestroyedCrateScript>("Broken");
		broken.right = Add<Animation>("Right").transform;
		broken.left = Add<Animation>("Left").transform;
		broken.center = Add<Animation>("Center").transform;
		StartDisable hider = Add<StartDisable>("Hider");
		hider.target1 = new GameObject("Arrow");
		Engine.Run(0.08f);
		Assert.False(far);
		Assert.True(near && hider.target1.activeSelf);
		Engine.Run(0.06f);
		// StartDisable hides its target between 0.08 and 0.14 s.
		Assert.False(hider.target1.activeSelf);
		Engine.Run(0.8f);
		// The broken crate's three parts play CrateDisappear between 0.94 and 1.04 s. The crate
		// object itself is gone by 1.54 s.
		Assert.Null(broken.right.animation.played);
		Engine.Run(0.1f);
		Assert.All(new[] { broken.right, broken.left, broken.center }, t => Assert.Equal("CrateDisappear", t.animation.played));
		Engine.Run(0.5f);
		Assert.False(broken);
	}

	[Fact]
	public void GameControlSpawnsPausesAndEndsTheGame()
	{
		GameControl control = Level("Track1");
		// A fresh track spawns the player at (0, 5, 0) and starts the music while Sound is unset.
		Assert.Equal(new Vector3(0, 5, 0), Player.transform.position);
		Assert.True(control.game_sound.audio.isPlaying);
		for (int i = 0; i < 2; i++)
		{
			Hold(KeyCode.Escape, 0.02f);
			Assert.True(control.pause_ && Time.timeScale == 0);
			// Only the Escape pause adds an interstitial. Between two Escape pauses the Escape
			// unpause and the two button presses leave the count unchanged, so it reads 1 and then
			// 2.
			Assert.Equal(i + 1, control.uad.GetComponent<AdManager>().interstitials);
			Hold(KeyCode.Escape, 0.02f);
			Assert.False(control.pause_ || Time.timeScale == 0);
			Press(control.pause_btn);
			Assert.True(control.pause_ && Time.timeScale == 0);
			Press(i == 0 ? control.resume_btn : control.restart_btn);
			Assert.Equal(1, Time.timeScale);
		}
		// The restart in the second round destroys this GameControl and reloads Track1.
		Assert.False(control);
		Assert.Equal("Track1", Application.loadedLevelName);
		control = Level("Track1");
		Press(control.pause_btn);
		Press(control.menu_btn);
		Assert.Equal(0, Application.loadedLevel);

		PlayerPrefs.SetInt("Sound", 1);
		foreach (bool restart in new[] { true, false })
		{
			control = Level("Track1");
			// With Sound at 1 the level music stays off.
			Assert.False(control.game_sound.audio.isPlaying);
			control.GameOver();
			// GameOver is called twice, yet only one video ad is shown. The game-over UI appears
			// between 0.9 and 1.1 s.
			control.GameOver();
			Engine.Run(0.9f);
			Assert.False(control.display_ui);
			Engine.Run(0.2f);
			Assert.True(control.display_ui);
			Assert.Equal(1, control.uad.GetComponent<AdManager>().videoAds);
			Time.timeScale = 0.5f;
			Press(restart ? control.restart_btn : control.menu_btn);
			// Both buttons must reset a timeScale of 0.5 to 1. Restart reloads Track1, while the
			// menu button leaves the loaded level name null.
			Assert.Equal(restart ? "Track1" : null, Application.loadedLevelName);
			Assert.Equal(1, Time.timeScale);
		}
	}
}
