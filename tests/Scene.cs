using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the scene's part for the tests: each test starts from an empty engine and builds what its scene holds.</summary>
public abstract class Scene
{
	protected Scene()
	{
		Engine.Reset();
		Screen.width = 1280;
		Screen.height = 800;
		ScoreSystem.myScore = 0;
	}

	protected static T Add<T>(string name, string tag = "Untagged") where T : Component
	{
		return new GameObject(name) { tag = tag }.AddComponent<T>();
	}

	protected static GameObject Child(GameObject parent, string name, float x)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		g.transform.position = parent.transform.position + new Vector3(x, 0, 0);
		return g;
	}

	/// <summary>Runs a frame so that OnGUI lays out, then clicks the middle of the last thing drawn with that style.</summary>
	protected static void Press(GUIStyle style)
	{
		Engine.Frame(0.02f);
		Engine.Click(GUI.drawn.FindLast(d => d.style == style).screenCenter);
	}

	protected static T Button<T>(string name) where T : Component
	{
		T button = Add<T>(name);
		button.gameObject.AddComponent<SpriteRenderer>();
		return button;
	}

	/// <summary>Holds a key for the given seconds, then releases it for a frame.</summary>
	protected static void Hold(KeyCode key, float seconds)
	{
		Input.held.Add(key);
		Engine.Run(seconds);
		Input.held.Remove(key);
		Engine.Frame(0.02f);
	}

	protected static Texture Art() { return new Texture { width = 200, height = 100 }; }

	protected static AudioSource Music() { return Add<AudioSource>("Music"); }

	/// <summary>A track as the example builds it, with a broken-crate prefab on the car and a style per GameControl button.</summary>
	protected static GameControl Level(string name = "Track0")
	{
		Application.LoadLevel(name);
		Engine.Frame(0.02f);
		GameControl control = Program.Track();
		control.Vehicles[0].GetComponent<CarController>().crate = Prefab("BrokenCrate", "Broken").transform;
		control.pause_btn = new GUIStyle(); control.menu_btn = new GUIStyle(); control.restart_btn = new GUIStyle(); control.resume_btn = new GUIStyle();
		Engine.Frame(0.02f);
		return control;
	}

	protected static GameObject Player { get { return GameObject.FindWithTag("Player"); } }
	protected static CarController Driver { get { return Player.GetComponent<CarController>(); } }

	protected static GameObject Prefab(string name, string tag)
	{
		GameObject g = Engine.Prefab(name);
		g.tag = tag;
		return g;
	}

	protected static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }
}
