/*
 * While the static kill_Anim flag is set and layer 0 is in "Idle", Update sets the "killed"
 * parameter. kill_false clears both the flag and the parameter.
 */
using UnityEngine;

public class Kill_Manager : MonoBehaviour {

	public Animator kill_count_anim;

	public static bool kill_Anim;

	void Start ()
	{
		kill_Anim =  false;
		kill_count_anim = gameObject.GetComponent <Animator> ();
	}

	void Update ()
	{
		if (kill_Anim) {
			if (kill_count_anim.GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
				kill_count_anim.SetBool ("killed", true);
			}
        }
	}

	public void kill_false()
	{
		kill_Anim = false;
		kill_count_anim.SetBool ("killed", false);
	}
}
