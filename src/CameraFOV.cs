/*
 * The C key toggles the main camera between zoomed and normal orthographic sizes, and each frame
 * eases the size toward the chosen one.
 */
using UnityEngine;

public class CameraFOV : MonoBehaviour
{
	public int zoom = 10;
	public int normal = 15;
	public float smooth = 5;
	private bool isZoomed;

	public void Update()
	{	
		if (Input.GetKeyUp(KeyCode.C)) isZoomed = !isZoomed;

			// Lerp closes about 8% of the gap per frame at 60 fps with smooth 5, so going from 15
			// to 10 the first frame reaches about 14.58.
			if (isZoomed == true)
				UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, zoom, Time.deltaTime *smooth);
			else
				UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, normal, Time.deltaTime *smooth);

	}
}
