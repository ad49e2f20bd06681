/*
 * Runs a delayed popup that closes and removes itself. After another script sets the static pop_up
 * flag, Update waits two seconds, enables the child Animator and sets pop_up_dest. It then waits
 * dest_time more seconds and destroys its own GameObject.
 */
using UnityEngine;

public class Pop_up_manager : MonoBehaviour {

	public float timer, timer2, dest_time, pop_time;
	public static bool pop_up, pop_up_dest;
	// Use this for initialization

	void Start () {
		// These flags are static, so every instance shares them, and they are reset each time one
		// of these objects starts.
		pop_up=false;
		pop_up_dest=false;
		timer=0f;
		timer2=0f;
		// Only world 1 levels 1 to 4 set these values. Any other level keeps whatever values were
		// set in the Inspector.
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 1) {
			dest_time = 6f;
			pop_time = 1f;
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 2) {
			dest_time = 3.5f;
			pop_time = 1f;
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 3) {
			dest_time = 2.5f;
			pop_time = 1f;
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 4) {
			dest_time = 2.5f;
			pop_time = 5f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log ("POP_UP_MANAGER");
		Debug.Log ("Pop_up=" + pop_up);

if (pop_up) {
	if (timer < 2f) {
		timer += Time.deltaTime;
	} else {
		// Popup Pullup
		gameObject.GetComponentInChildren<Animator>().enabled = true;
		pop_up_dest = true;
	}
}
// Once pop_up_dest is set it stays true. For example, on level 2 the object is destroyed about 2 +
// 3.5 = 5.5 seconds after pop_up was set.
if (pop_up_dest) {
	if (timer2 < dest_time) {
		timer2 += Time.deltaTime;
	} else {
		Destroy (gameObject);
	}
}
	}
}
