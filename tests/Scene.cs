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

	protected static void Hold(KeyCode key, float seconds)
	{
		Input.held.Add(key);
		Engine.Run(seconds);
		Input.held.Remove(key);
	}

	protected static Texture Art() { return new Texture { width = 200, height = 100 }; }

	protected static AudioSource Music() { return Add<AudioSource>("Music"); }
}
