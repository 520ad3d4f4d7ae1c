/*
 * Checks the menu scripts. OnGUI screens (MainUI, MapSelectUI, VehicleSelectUI) are driven through
 * Press, which lays out a frame and clicks the last area drawn with a style. Sprite buttons get
 * OnMouse messages directly. Each test asserts on PlayerPrefs, the audio state, sprite swaps,
 * played animation names, opened URLs and the level loaded next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void MainUIPlaysHelpsLinksTogglesSoundAndQuits()
	{
		Screen.width = 1920;
		Screen.height = 1200;
		MainUI ui = Add<MainUI>("MainUI");
		ui.title = ui.bg_ = Art();
		ui.play_btn = new GUIStyle(); ui.help_ = new GUIStyle(); ui.like_ = new GUIStyle(); ui.ppolicy = new GUIStyle();
		ui.sound_ = new GUIStyle(); ui.sound_off = new GUIStyle(); ui.help_screen = new GUIStyle();
		ui.game_sound = Music().gameObject;
		Engine.Frame(0.02f);
		Assert.True(ui.game_sound.audio.isPlaying);

		// The sound_ style stores Sound 1 and stops the music, and sound_off stores 0 and restarts
		// it, so 1 means muted.
		Press(ui.sound_);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.False(ui.game_sound.audio.isPlaying);
		Press(ui.sound_off);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.True(ui.game_sound.audio.isPlaying);

		Press(ui.help_);
		Assert.True(ui.help_bool);
		Press(ui.help_screen);
		Assert.False(ui.help_bool);
		Press(ui.like_);
		Assert.StartsWith("market://details?id=", Application.openedURL);
		Press(ui.ppolicy);
		Assert.EndsWith("/privacy-policy/", Application.openedURL);

		// Escape is held to check that it quits. The play button then loads level 1 and destroys
		// the UI object.
		Input.held.Add(KeyCode.Escape);
		Engine.Frame(0.02f);
		Assert.True(Application.quit);
		Press(ui.play_btn);
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(ui);
	}

	[Fact]
	public void StartButtonLoadsTheSelector()
	{
		Start start = Button<Start>("Start");
		SpriteRenderer sprite = start.gameObject.GetComponent<SpriteRenderer>();
		start.DownClick = new Sprite();
		start.UpClick = new Sprite();
		// The pressed and released sprites are swapped in on mouse down and on click. The level
		// load and the object's removal take effect only after a frame.
		start.gameObject.SendMessage("OnMouseDown");
		Assert.Same(start.DownClick, sprite.sprite);
		start.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Same(start.UpClick, sprite.sprite);
		Engine.Frame(0.02f);
		Assert.Equal("VehicleLevelSelector", Application.loadedLevelName);
		Assert.False(start);
	}

	[Fact]
	public void OptionsCrossFadesTheMenuAndOptionsBackReversesIt()
	{
		string[] menu = { "StartButton", "Start", "OptionsButton", "Options", "ExitButton", "Exit" };
		string[] options = { "OptionsBackground", "Speaker", "No", "Yes", "BackButton", "Back", "GFXBackground", "GFXLow", "GFXHigh", "GFXText" };
		// Every menu and options object gets an Animation plus a SpriteRenderer, so each one's
		// last played clip can be read.
		foreach (string name in menu.Concat(options)) Button<Animation>(name);
		UnityEngine.Camera cam = Add<UnityEngine.Camera>("MenuCamera");
		cam.gameObject.AddComponent<Animation>();
		Options open = GameObject.Find("Options").AddComponent<Options>();
		OptionsBack back = GameObject.Find("Back").AddComponent<OptionsBack>();
		open.cam = back.cam = cam;
		Engine.Frame(0.02f);

		// Options plays CameraMenuOptions, fades the menu out and the options in. OptionsBack
		// plays the reverse of each.
		open.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal("CameraMenuOptions", cam.animation.played);
		Assert.All(menu, n => Assert.Equal("FadeOut", GameObject.Find(n).animation.played));
		Assert.All(options, n => Assert.Equal("FadeIn", GameObject.Find(n).animation.played));
		back.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal("CameraMenuOptionsBack", cam.animation.played);
		Assert.All(menu, n => Assert.Equal("FadeIn", GameObject.Find(n).animation.played));
		Assert.All(options, n => Assert.Equal("FadeOut", GameObject.Find(n).animation.played));
	}

	[Fact]
	public void SoundButtonsSetTheVolumeAndTintOnHover()
	{
		AudioListenerOff off = Button<AudioListenerOff>("No");
		AudioListenerOn on = Button<AudioListenerOn>("Yes");
		SpriteRenderer offSprite = off.gameObject.GetComponent<SpriteRenderer>(), onSprite = on.gameObject.GetComponent<SpriteRenderer>();
		// Hovering tints the off button red and the on button green, leaving restores white, and
		// clicking sets the listener volume to 0 or 1.
		off.gameObject.SendMessage("OnMouseEnter");
		Assert.Equal(Color.red, offSprite.color);
		off.gameObject.SendMessage("OnMouseExit");
		Assert.Equal(Color.white, offSprite.color);
		off.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal(0, AudioListener.volume);
		on.gameObject.SendMessage("OnMouseEnter");
		Assert.Equal(new Color(0, 1, 0, 1), onSprite.color);
		on.gameObject.SendMessage("OnMouseExit");
		Assert.Equal(Color.white, onSprite.color);
		on.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void GraphicsButtonsSelectTheQualityLevel()
	{
		GFXHigh high = Button<GFXHigh>("GFXHigh");
		GFXLow low = Button<GFXLow>("GFXLow");
		SpriteRenderer sprite = high.gameObject.GetComponent<SpriteRenderer>();
		high.DownClick = new Sprite();
		high.UpClick = new Sprite();
		// Hover shows DownClick and leaving shows UpClick. High selects quality level 5 and low
		// selects level 0.
		high.gameObject.SendMessage("OnMouseEnter");
		Assert.Same(high.DownClick, sprite.sprite);
		high.gameObject.SendMessage("OnMouseExit");
		Assert.Same(high.UpClick, sprite.sprite);
		high.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		low.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal(0, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void ExitQuits()
	{
		Button<Exit>("Exit").gameObject.SendMessage("OnMouseUp");
		Assert.True(Application.quit);
	}

	/// <summary>
	/// Builds a map screen with two tracks but a price only for the second (200). It runs one frame
	/// so that the first layout is drawn.
	/// </summary>
	static MapSelectUI MapSelect()
	{
		MapSelectUI map = Add<MapSelectUI>("MapSelect");
		map.bg_ = Art();
		map.lock_ = Art();
		map.Tracks_ = new[] { Art(), Art() };
		map.price = new[] { 200 };
		map.left_btn = new GUIStyle(); map.right_btn = new GUIStyle(); map.ok_btn = new GUIStyle(); map.buy_btn = new GUIStyle(); map.coin_ = new GUIStyle();
		map.game_sound = Music().gameObject;
		Engine.Frame(0.02f);
		return map;
	}

	[Fact]
	public void MapSelectBrowsesBuysWithCoinsAndLoadsTheTrack()
	{
		MapSelectUI map = MapSelect();
		// The first track is unlocked on start. On it neither the left button nor the lock image
		// is drawn.
		Assert.Equal(1, PlayerPrefs.GetInt("Lock0"));
		Assert.DoesNotContain(GUI.drawn, d => d.style == map.left_btn || d.image == map.lock_);
		Press(map.right_btn);
		Engine.Frame(0.02f);
		Assert.Equal(1, PlayerPrefs.GetInt("Track"));
		Assert.Contains(GUI.drawn, d => d.image == map.lock_);
		// On the last track the right and ok buttons are hidden, and buy shows the price as
		// "Buy:200$". Buying with no coins leaves Lock1 at 0.
		Assert.DoesNotContain(GUI.drawn, d => d.style == map.right_btn || d.style == map.ok_btn);
		Assert.Contains(GUI.drawn, d => d.style == map.buy_btn && d.text == "Buy:200$");
		Press(map.buy_btn);
		Assert.Equal(0, PlayerPrefs.GetInt("Lock1"));

		Collider2D player = Add<Collider2D>("Car", "Player");
		// Two 100 coins raise the stored score to 200. Buying then unlocks the track and spends
		// all of it, 200 − 200 = 0, as the coin label shows.
		for (int i = 0; i < 2; i++)
		{
			Coin100cScript coin = Add<Coin100cScript>("Coin");
			coin.gameObject.AddComponent<Animation>();
			coin.gameObject.SendMessage("OnTriggerEnter2D", player);
		}
		Press(map.buy_btn);
		Assert.Equal(1, PlayerPrefs.GetInt("Lock1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Score"));
		Assert.Contains(GUI.drawn, d => d.style == map.coin_ && d.text == "0");
		// With Track 1 chosen, ok loads level index 2. Escape on a new map screen goes back to
		// level 0.
		Press(map.ok_btn);
		Assert.Equal(2, Application.loadedLevel);

		MapSelect();
		Input.held.Add(KeyCode.Escape);
		Engine.Frame(0.02f);
		Assert.Equal(0, Application.loadedLevel);
	}

	static VehicleSelectUI VehicleSelect()
	{
		VehicleSelectUI ui = Add<VehicleSelectUI>("VehicleSelect");
		ui.bg_ = Art();
		ui.vehicle_ = new[] { Art(), Art() };
		ui.left_btn = new GUIStyle(); ui.right_btn = new GUIStyle(); ui.ok_btn = new GUIStyle(); ui.back_btn = new GUIStyle();
		ui.game_sound = Music().gameObject;
		Engine.Frame(0.02f);
		return ui;
	}

	[Fact]
	public void VehicleSelectBrowsesAndLoadsTheChosenTrack()
	{
		VehicleSelectUI ui = VehicleSelect();
		// With two vehicles, left is hidden on the first and right on the last. Ok loads "Track"
		// followed by the stored Track value, so 2 gives Track2, and back loads level 1.
		Assert.DoesNotContain(GUI.drawn, d => d.style == ui.left_btn);
		Press(ui.right_btn);
		Engine.Frame(0.02f);
		Assert.Equal(1, PlayerPrefs.GetInt("Vehicle"));
		Assert.DoesNotContain(GUI.drawn, d => d.style == ui.right_btn);
		Press(ui.left_btn);
		Assert.Equal(0, PlayerPrefs.GetInt("Vehicle"));
		PlayerPrefs.SetInt("Track", 2);
		Press(ui.ok_btn);
		Assert.Equal("Track2", Application.loadedLevelName);

		Press(VehicleSelect().back_btn);
		Assert.Equal(1, Application.loadedLevel);
	}
}
