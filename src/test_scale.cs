using UnityEngine;

public class test_scale : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Adds 1 to x every frame, not per second, and zeroes y and z.
		transform.localScale =new Vector3(transform.localScale.x+1f,0,0);
	}
}
