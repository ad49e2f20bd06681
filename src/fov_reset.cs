/*
 * Once at start, uses fov when the camera's aspect is below 1.6, e.g. 4:3.
 */
using UnityEngine;

public class fov_reset : MonoBehaviour
{
	public Camera cam;

	public float fov;

	private void Start()
	{
		cam = base.gameObject.GetComponent<Camera>();
		if (cam.aspect < 1.6f)
		{
			cam.fieldOfView = fov;
		}
	}

	private void Update()
	{
	}
}
