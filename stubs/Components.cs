// Engine stand-in: the built-in components and assets the scripts use. No rendering, sound or physics
// solver: each keeps the state a run can read (playing, pitch, last clip, colour, velocities).
namespace UnityEngine
{
	public class Sprite : Object {}
	public class AudioClip : Object {}
	public class Texture : Object
	{
		public int width;
		public int height;
	}
	public class Texture2D : Texture {}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	/// <summary>The host may give it a box, placed from its object's position, for rays to hit; the empty default hits nothing.</summary>
	public class Collider2D : Behaviour
	{
		public Rect box;
	}

	/// <summary>Forces change the velocities at once; each frame moves the body by them.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public void AddForce(Vector2 force, ForceMode2D mode) { velocity = velocity + force; }
		public void AddTorque(float torque) { angularVelocity += torque * Time.deltaTime; }
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public bool isPlaying;
		public AudioClip lastOneShot;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}

	public class Animation : Behaviour
	{
		/// <summary>The last clip played; empty for the default clip.</summary>
		public string played;
		public void Play() { played = ""; }
		public void Play(string animation) { played = animation; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get { GameObject g = GameObject.FindWithTag("MainCamera"); return g ? g.GetComponent<Camera>() : null; }
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float pixels = Screen.height / (2 * orthographicSize);
			Vector3 d = position - transform.position;
			return new Vector3(Screen.width / 2f + d.x * pixels, Screen.height / 2f + d.y * pixels, d.z);
		}
	}
}
