using UnityEngine;

/* The script plays the blood animation when an enemy shoots player. This script is attached to UI and displays the screen with "red color". */

public class Blood_Splatter : MonoBehaviour {
	
	public UITexture blood_spl;

	public bool blood_sp = false;
	public float time =0;
	
	void Start () {
		
		blood_spl = GameObject.Find ("Blood_Splatter").GetComponent<UITexture> ();
		blood_spl.enabled = false;
	}
	
	void Update () {
	
		if (blood_sp == true) {

			// The red overlay stays on for 3 seconds of game time per hit; setting blood_sp again
			// while it shows does not restart the timer.
			if(time >= 3){
				blood_spl.enabled = false;
				blood_sp = false;
				time = 0;
			}else{
				blood_spl.enabled = true;
				time += Time.deltaTime;
			}
		}
	}
}
