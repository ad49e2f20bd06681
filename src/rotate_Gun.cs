/*
 * While the left button is held over a gun-tagged collider seen by gun_camera, turns that object
 * about its up axis by the horizontal mouse movement since the last frame, in the opposite
 * direction.
 */
using UnityEngine;

public class rotate_Gun : MonoBehaviour {

	Ray r;
	RaycastHit hit;
	Transform obj;
	Vector3 Offset;
	Vector3 lastMousePosition;
	bool rotating;

	public Camera gun_camera;
	public static float gun_rotation;

	void Start () {
	
	
	}
	

	void Update () {
	
		r = gun_camera.ScreenPointToRay(Input.mousePosition);
		
		if (Physics.Raycast(r, out hit,Mathf.Infinity))
		{      
		
			if(hit.collider.tag == "gun")

			
			{
				obj = hit.transform;
				
				if(Input.GetMouseButton(0))
				{
				
					
					if (Input.GetMouseButtonDown(0))
					{
						
						// Resetting on the press frame gives the first frame a turn of zero.
						lastMousePosition = Input.mousePosition;
					}
					
					obj.Rotate(Vector3.up * 1f * -(Input.mousePosition.x - lastMousePosition.x));
					
					lastMousePosition = Input.mousePosition;
				}
			}
		}
	}
}
