using UnityEngine;

public class world_to_screen : MonoBehaviour {
	public Transform target;
	public bool st1,st2;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		// Casts along world forward, not the camera's facing, from this object's position.
		if (Physics.Raycast(transform.position, Vector3.forward, out hit)) {
			var hitObj = hit.collider.gameObject;
			if(hitObj.name=="Cube")
			{

			}
		}



		if (st1) {

				// Needs a Camera component and a target when enabled.
				var pos1 = GetComponent<Camera>().WorldToScreenPoint(target.position);

			}

		if (st2) {
			//this makes a screen pos in world space
			var pos = GetComponent<Camera>().ScreenToWorldPoint(target.position);
		}

	}
}
