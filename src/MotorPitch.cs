/*
 * Plays this object's audio when the Sound preference is 0, and raises its pitch with the body's
 * speed.
 */
using UnityEngine;

[System.Serializable]
public class MotorPitch : MonoBehaviour
{
	public float audioClipSpeed = 5f;

	public void Start()
	{
		if (PlayerPrefs.GetInt("Sound", 0) == 0)
			audio.Play();
	}

	public void Update()
	{
		float pitch = rigidbody2D.velocity.magnitude / audioClipSpeed;
		// For example, speed 10 over audioClipSpeed 5 gives pitch 2, and speed 1 gives 0.2, which
		// is clamped up to 1.
		audio.pitch = Mathf.Clamp(pitch, 1, 3);
	}
}
