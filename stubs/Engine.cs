// Engine stand-in: the player loop, the scene, coroutines, Destroy and level loading. Not part of the
// Unity API: the host side (the tests, the example) builds objects here and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Repeat { public MonoBehaviour owner; public string method; public double at; public float rate; }

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static readonly List<Repeat> invokes = new List<Repeat>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static double now;
		static int frame;
		static bool loadPending;
		static string nextLevel;
		static int nextIndex;
		static AsyncOperation loading;

		/// <summary>An object held outside the scene, as a prefab: it gets no messages and Find does not see it.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>Clears the scene and all engine state, for a fresh run.</summary>
		public static void Reset()
		{
			foreach (GameObject g in roots.ToArray()) Kill(g);
			destroys.Clear(); invokes.Clear(); routines.Clear();
			now = 0; loadPending = false; loading = null;
			Time.timeScale = 1;
			Input.held.Clear(); Input.touches.Clear(); Input.EndFrame();
			Input.mousePosition = Input.acceleration = Vector3.zero;
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = ""; Application.loadedLevel = 0; Application.quit = false; Application.openedURL = null;
			AudioListener.volume = 1;
			QualitySettings.SetQualityLevel(0);
			Physics2D.ignored.Clear();
			GUI.drawn.Clear();
		}

		/// <summary>Runs frames of the given length until the given seconds of real time have passed.</summary>
		public static void Run(float seconds, float step = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += step) Frame(step);
		}

		/// <summary>Presses the mouse at a screen point (bottom-left origin) for one frame and releases it in the next.</summary>
		public static void Click(Vector2 point)
		{
			Input.mousePosition = point;
			Input.held.Add(KeyCode.Mouse0);
			Frame(0.02f);
			Input.held.Remove(KeyCode.Mouse0);
			Frame(0.02f);
		}

		/// <summary>One frame: Start, FixedUpdate, physics, Update, invokes, coroutines, LateUpdate, OnGUI, then destroys and level loads.</summary>
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			if (loading != null)
			{
				AsyncOperation op = loading;
				Switch();
				op.progress = 1;
				op.isDone = true;
			}
			Phase("Start");
			// FixedUpdate runs exactly once per frame, with that frame's deltaTime, unlike Unity,
			// which runs it on a fixed timestep zero or more times a frame.
			Phase("FixedUpdate");
			foreach (GameObject g in Active())
			{
				Rigidbody2D body = g.rigidbody2D;
				if (!body) continue;
				// A body moves only by its own velocities, with no gravity, drag or contacts,
				// unlike Unity's 2D physics, which also pulls each body down by default.
				g.transform.position = g.transform.position + (Vector3)(body.velocity * Time.deltaTime);
				g.transform.angle += body.angularVelocity * Time.deltaTime;
			}
			Phase("Update");
			foreach (Repeat r in invokes.ToArray())
			{
				if (!r.owner) invokes.Remove(r);
				else if (now >= r.at - 1e-6 && invokes.Contains(r)) { r.at += r.rate; Send(r.owner, r.method, null); }
			}
			foreach (Coroutine c in routines.ToArray()) Step(c);
			Phase("LateUpdate");
			GUI.drawn.Clear();
			GUI.clickUsed = false;
			Phase("OnGUI");
			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
				if (now >= d.Value - 1e-6) { destroys.Remove(d); Kill(d.Key); }
			if (loadPending && loading == null) Switch();
			Input.EndFrame();
		}

		internal static void Load(string name, int index, AsyncOperation op)
		{
			loadPending = true;
			nextLevel = name;
			nextIndex = index;
			loading = op;
		}

		static void Switch()
		{
			// No scene content is loaded: the new level holds only the kept roots, and the host
			// builds the rest, unlike Unity, which creates the level's saved objects.
			foreach (GameObject g in roots.ToArray()) if (!g.keep) Kill(g);
			// A load by name leaves the index at -1, and a load by index leaves the name null,
			// unlike Unity, which sets both from the build settings.
			Application.loadedLevelName = nextLevel;
			Application.loadedLevel = nextIndex;
			loadPending = false;
			loading = null;
		}

		static void Phase(string name)
		{
			bool starting = name == "Start";
			foreach (GameObject g in Active())
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (!b || !b.enabled || !b.gameObject.activeInHierarchy || b.started == starting) continue;
					b.started = true;
					if (name == "OnGUI") GUI.matrix = Matrix4x4.identity;
					Send(b, name, null);
				}
		}

		internal static List<GameObject> Active()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject g in roots.ToArray()) Collect(g, list);
			return list;
		}
		static void Collect(GameObject g, List<GameObject> list)
		{
			if (!g.active) return;
			list.Add(g);
			foreach (Transform t in g.transform.children) Collect(t.gameObject, list);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			string key = type.FullName + "." + name;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			return m;
		}

		/// <summary>Calls a message on a behaviour if it has it; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Send(MonoBehaviour b, string name, object value)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m == null) return;
			// An exception thrown by a message reaches the host unwrapped and stops the frame,
			// unlike Unity, which logs it and goes on.
			object result = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			if (result is IEnumerator) b.StartCoroutine((IEnumerator)result);
		}

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			routines.Add(c);
			Advance(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			if (!c.owner || !c.owner.gameObject.activeInHierarchy) { c.done = true; routines.Remove(c); return; }
			if (c.frame == frame || now < c.until - 1e-6) return;
			Coroutine inner = c.routine.Current as Coroutine;
			if (inner == null || inner.done) Advance(c);
		}

		static void Advance(Coroutine c)
		{
			c.frame = frame;
			if (!c.routine.MoveNext()) { c.done = true; routines.Remove(c); return; }
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.until = wait == null ? 0 : now + wait.seconds;
		}

		internal static GameObject Root(Object o)
		{
			GameObject g = o as GameObject ?? ((Component)o).gameObject;
			while (g.transform.parent != null) g = g.transform.parent.gameObject;
			return g;
		}

		/// <summary>Awake for each behaviour of an active object in the scene that has not had it.</summary>
		internal static void Wake(GameObject g)
		{
			if (!g.activeInHierarchy || !roots.Contains(Root(g))) return;
			foreach (Component c in g.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b && !b.awoken) { b.awoken = true; Send(b, "Awake", null); }
			}
			foreach (Transform t in g.transform.children.ToArray()) Wake(t.gameObject);
		}

		static void Kill(Object o)
		{
			if (!o) return;
			Component c = o as Component;
			if (c != null) { c.destroyed = true; c.gameObject.components.Remove(c); return; }
			GameObject g = (GameObject)o;
			foreach (Transform t in g.transform.children.ToArray()) Kill(t.gameObject);
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform); else roots.Remove(g);
			foreach (Component k in g.components) k.destroyed = true;
			g.destroyed = true;
		}

		/// <summary>Clones an object with its children and components into the scene; references to its own parts point at the clone's.</summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Copy(original as GameObject ?? ((Component)original).gameObject, null, map);
			foreach (Object o in map.Values) Remap(o, map);
			roots.Add(copy);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Wake(copy);
			return map[original];
		}

		static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
		{
			// The clone keeps the source name, unlike Unity, which appends "(Clone)" to the new
			// root object's name.
			GameObject copy = new GameObject(g.name, false) { tag = g.tag, active = g.active };
			map[g] = copy;
			map[g.transform] = copy.transform;
			if (parent != null) copy.transform.parent = parent;
			copy.transform.local = g.transform.local;
			copy.transform.localAngle = g.transform.localAngle;
			foreach (Component c in g.components)
			{
				if (c is Transform) continue;
				Component k = (Component)c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (Transform t in g.transform.children) Copy(t.gameObject, copy.transform, map);
			return copy;
		}

		static void Remap(Object o, Dictionary<Object, Object> map)
		{
			if (o is GameObject || o is Transform) return;
			for (Type t = o.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(o);
					Object found;
					if (value is Object && map.TryGetValue((Object)value, out found)) f.SetValue(o, found);
					Array array = value as Object[];
					if (array == null) continue;
					array = (Array)array.Clone();
					for (int i = 0; i < array.Length; i++)
						if (array.GetValue(i) != null && map.TryGetValue((Object)array.GetValue(i), out found)) array.SetValue(found, i);
					f.SetValue(o, array);
				}
		}
	}
}
