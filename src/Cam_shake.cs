using UnityEngine;

/* This script gives us the Camera Shaking effect whenever we are walking on the ship door */

public class Cam_shake : MonoBehaviour {

	
	void Start () {

		DemoRpgCharaCS.stop_jerk = true;
		
	}
		

	/// <summary>
	/// Called by name, for example from an animation event, to let the shake run again after Start
	/// suppressed it.
	/// </summary>
	void Start_Shake(){
	
		if (DemoRpgCharaCS.stop_jerk == true) {
			DemoRpgCharaCS.stop_jerk = false;
		}
	}

	
}
