// Engine stand-in: the Unity object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour), plain enough for the game's scripts to run without the engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b) { return Alive(a) ? ReferenceEquals(a, b) : !Alive(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (obj) Engine.destroys.Add(new KeyValuePair<Object, double>(obj, Engine.now + t)); }
		/// <summary>
		/// This marks the root of the object's hierarchy, so a child keeps its whole tree, unlike
		/// Unity, which applies it only to root objects and warns for a child.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { Engine.Root(target).keep = true; }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation); }

		internal Object Clone()
		{
			// Every field is copied shallowly, including private and non-serialized ones, so lists
			// and other reference fields are shared with the source, unlike Unity's Instantiate,
			// which copies only serialized fields and gives the clone its own lists.
			Object o = (Object)MemberwiseClone();
			o.destroyed = false;
			MonoBehaviour b = o as MonoBehaviour;
			if (b != null) b.awoken = b.started = false;
			return o;
		}
	}

	public sealed class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal bool active = true, keep;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name) : this(name, true) {}
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			if (inScene) Engine.roots.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; if (value) Engine.Wake(this); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			Component c = Attach((Component)Activator.CreateInstance(type));
			Engine.Wake(this);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		Component Attach(Component c) { c.gameObject = this; components.Add(c); return c; }

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		/// <summary>
		/// A message that no component has is skipped silently, unlike Unity, whose default options
		/// log an error when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Engine.Send((MonoBehaviour)c, methodName, value);
		}

		public static GameObject Find(string name) { return Engine.Active().Find(g => g.name == name); }
		/// <summary>
		/// Any tag string is accepted, unlike Unity, which throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Engine.Active().Find(g => g.tag == tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Active().FindAll(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.Run(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null)); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Repeat { owner = this, method = methodName, at = Engine.now + time, rate = repeatRate });
		}
		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
	}

	/// <summary>Position and rotation about z, kept relative to the parent; children follow it.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 local;
		internal float localAngle;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				float a = angle;
				if (parentTransform != null) parentTransform.children.Remove(this); else Engine.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this); else Engine.roots.Add(gameObject);
				position = p;
				angle = a;
			}
		}

		internal float angle
		{
			get { return parentTransform == null ? localAngle : parentTransform.angle + localAngle; }
			set { localAngle = parentTransform == null ? value : value - parentTransform.angle; }
		}
		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + parentTransform.TransformDirection(local); }
			set { local = parentTransform == null ? value : Turn(value - parentTransform.position, -parentTransform.angle); }
		}
		public Quaternion rotation
		{
			get { return Quaternion.Euler(new Vector3(0, 0, angle)); }
			set { angle = value.eulerAngles.z; }
		}
		public Vector3 eulerAngles
		{
			get { return new Vector3(0, 0, Degrees(angle)); }
			set { angle = value.z; }
		}
		public Vector3 localEulerAngles { get { return new Vector3(0, 0, Degrees(localAngle)); } }
		public Vector3 right { get { return TransformDirection(Vector3.right); } }

		public Vector3 TransformDirection(Vector3 direction) { return Turn(direction, angle); }
		public void Translate(float x, float y, float z) { position = position + TransformDirection(new Vector3(x, y, z)); }

		static float Degrees(float a) { return (a % 360 + 360) % 360; }
		static Vector3 Turn(Vector3 v, float degrees)
		{
			double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
			return new Vector3((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
		}
	}
}
