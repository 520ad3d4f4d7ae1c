// Engine stand-in: time, input, screen, the IMGUI calls, prefs, application and level loading, plain
// physics queries, audio listener, quality and debug output. What the game sets is kept for a run to read.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { A, C, D, R, S, W, Escape, Mouse0 }
	public enum TouchPhase { Began, Stationary, Ended, Canceled }
	public enum ForceMode2D { Impulse }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public class YieldInstruction {}
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal int frame;
		internal double until;
	}
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone;
		public float progress;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	/// <summary>The host sets what is held in a frame; a press or release is a change from the frame before.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> before = new HashSet<KeyCode>();
		public static readonly List<Touch> touches = new List<Touch>();
		public static Vector3 mousePosition;
		public static Vector3 acceleration;

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !before.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !held.Contains(key) && before.Contains(key); }
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && GetKeyDown(KeyCode.Mouse0); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		internal static void EndFrame() { before.Clear(); before.UnionWith(held); }
	}

	public class GUIStyle {}

	/// <summary>A click is a mouse release at Input.mousePosition; what each OnGUI pass draws is kept in drawn.</summary>
	public static class GUI
	{
		public struct Drawn
		{
			public Rect rect;
			public string text;
			public Texture image;
			public GUIStyle style;
			public Matrix4x4 matrix;
			/// <summary>The middle of the rect on the screen, bottom-left origin as Input gives it.</summary>
			public Vector2 screenCenter
			{
				get { return new Vector2(matrix.t.x + (rect.x + rect.width / 2) * matrix.s.x, Screen.height - matrix.t.y - (rect.y + rect.height / 2) * matrix.s.y); }
			}
		}

		public static readonly List<Drawn> drawn = new List<Drawn>();
		public static Matrix4x4 matrix = Matrix4x4.identity;
		internal static bool clickUsed;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw(position, text, null, style);
			if (clickUsed || !Input.GetKeyUp(KeyCode.Mouse0)) return false;
			Vector2 p = new Vector2((Input.mousePosition.x - matrix.t.x) / matrix.s.x, (Screen.height - Input.mousePosition.y - matrix.t.y) / matrix.s.y);
			return clickUsed = position.Contains(p);
		}
		public static void DrawTexture(Rect position, Texture image) { Draw(position, null, image, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw(position, text, null, style); }
		static void Draw(Rect rect, string text, Texture image, GUIStyle style)
		{
			drawn.Add(new Drawn { rect = rect, text = text, image = image, style = style, matrix = matrix });
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	/// <summary>Loads switch levels at the end of the frame (async ones as the next frame begins); quit and OpenURL are kept.</summary>
	public static class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel;
		public static bool quit;
		public static string openedURL;

		public static void LoadLevel(int index) { Engine.Load(null, index, null); }
		public static void LoadLevel(string name) { Engine.Load(name, -1, null); }
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.Load(levelName, -1, op);
			return op;
		}
		public static void Quit() { quit = true; }
		public static void OpenURL(string url) { openedURL = url; }
	}

	public static class QualitySettings
	{
		static int level;
		public static void SetQualityLevel(int index) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) {}
	}

	public struct RaycastHit2D
	{
		public Vector2 point;
		public Collider2D collider;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	/// <summary>No contacts are solved: a ray hits the nearest collider box on it, and ignored pairs are only remembered.</summary>
	public static class Physics2D
	{
		internal static readonly HashSet<Tuple<Collider2D, Collider2D>> ignored = new HashSet<Tuple<Collider2D, Collider2D>>();
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			RaycastHit2D hit = new RaycastHit2D();
			direction = direction.normalized;
			foreach (GameObject g in Engine.Active())
			{
				Collider2D c = g.collider2D;
				if (!c || !c.enabled || c.box.width <= 0 || c.box.height <= 0) continue;
				Vector3 p = g.transform.position;
				float near = 0, far = distance;
				if (Slab(origin.x, direction.x, p.x + c.box.x, c.box.width, ref near, ref far) && Slab(origin.y, direction.y, p.y + c.box.y, c.box.height, ref near, ref far))
				{
					distance = near;
					hit = new RaycastHit2D { point = origin + direction * near, collider = c };
				}
			}
			return hit;
		}
		/// <summary>Narrows the stretch [near, far] of the ray to where it is between min and min + size on one axis.</summary>
		static bool Slab(float origin, float direction, float min, float size, ref float near, ref float far)
		{
			if (direction == 0) return origin >= min && origin <= min + size;
			float a = (min - origin) / direction, b = (min + size - origin) / direction;
			near = Math.Max(near, Math.Min(a, b));
			far = Math.Min(far, Math.Max(a, b));
			return near <= far;
		}
		public static void IgnoreCollision(Collider2D collider1, Collider2D collider2) { ignored.Add(Tuple.Create(collider1, collider2)); }
		public static bool GetIgnoreCollision(Collider2D collider1, Collider2D collider2)
		{
			return ignored.Contains(Tuple.Create(collider1, collider2)) || ignored.Contains(Tuple.Create(collider2, collider1));
		}
	}
}
