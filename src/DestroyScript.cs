/*
 * Destroys its own game object destroy seconds after it starts.
 */
using UnityEngine;

public class DestroyScript : MonoBehaviour
{

	public float destroy = 1f;

	public void Start ()
	{
		Destroy (gameObject, destroy);	
	}
	
}
