using UnityEngine;

public class Secondary_Camera : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Cam_Slerp is turned off at start so the secondary camera does not move on its own.
        this.gameObject.GetComponent<Cam_Slerp>().enabled = false;
	}
}
