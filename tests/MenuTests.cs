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

		Input.held.Add(KeyCode.Escape);
		Engine.Frame(0.02f);
		Assert.True(Application.quit);
		Press(ui.play_btn);
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(ui);
	}
}
