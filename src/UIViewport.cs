/*
 * Each LateUpdate, projects two world markers through a source camera and makes this camera render
 * only into the screen rectangle between them, with its orthographic size scaled by that
 * rectangle's height.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour {

	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera> ();
		if (sourceCamera == null) {
			sourceCamera = Camera.main;
		}
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null) 
		{
			Vector3 topLeftScreen = sourceCamera.WorldToScreenPoint (topLeft.position);
			Vector3 bottomRightScreen = sourceCamera.WorldToScreenPoint (bottomRight.position);

			// The rect is normalized with its origin at the bottom-left. For example, markers
			// spanning the lower half of the screen give a height of 0.5, and with fullSize 1 the
			// size becomes 0.5.
			Rect viewRect = new Rect (topLeftScreen.x / Screen.width, bottomRightScreen.y / Screen.height,
				(bottomRightScreen.x - topLeftScreen.x) / Screen.width, (topLeftScreen.y - bottomRightScreen.y) / Screen.height);

			float size = fullSize * viewRect.height;

			if (viewRect != mCam.rect) {
				mCam.rect = viewRect;
			}
			if (mCam.orthographicSize != size) {
				mCam.orthographicSize = size;
			}
		}
	}
}
