/*
 * Toggles a game-wide pause on each click through static fields that other scripts can read. Start
 * finds the Animator on the object tagged zombiePlayer and sets z_time, l_time and chara_control
 * to 1. Pausing sets z_time to 0 and PausePressed to true, and the next click restores z_time to 1
 * and clears the flag.
 */
using UnityEngine;

public class PauseScr : MonoBehaviour {

	public static float z_time;
	public static float l_time;
	
	public static float chara_control;
	public GameObject pause_text;
	
	public static bool PausePressed;
	public GameObject Pause_panel;
	public GameObject pause_enemys;
	
	public Animator zombie_anim;

	void Start () {

		zombie_anim = GameObject.FindGameObjectWithTag ("zombiePlayer").GetComponent<Animator> ();

		z_time = 1f;
		l_time = 1f;
		chara_control = 1f;
	}
	
	void Update () {
	
	}

	void OnClick(){
	
		if (!PausePressed) {

			// Unless layer 0 is already in the ZIdle state, every action bool is cleared and
			// ZDIdle is set, so the character is not left mid-action while paused.
			if (!zombie_anim.GetCurrentAnimatorStateInfo(0).IsName ("ZIdle")) {
                zombie_anim.SetBool("ZBShoot", false);
                zombie_anim.SetBool("ZBwalkShoot", false);
                zombie_anim.SetBool("ZDwalk", false);
                zombie_anim.SetBool("ZDwalkShoot", false);
                zombie_anim.SetBool("ZDShoot", false);
                zombie_anim.SetBool("ZHitAttack1", false);
                zombie_anim.SetBool("ZHitAttack2", false);
                zombie_anim.SetBool("ZHitAttack3", false);
                zombie_anim.SetBool("ZDeath", false);
                zombie_anim.SetBool("ZDReloadGun", false);
                zombie_anim.SetBool("ZDReloadWalk", false);
                zombie_anim.SetBool("ZD_Right_WalkShoot", false);
                zombie_anim.SetBool("ZD_Left_WalkShoot", false);
                zombie_anim.SetBool("ZD_Left_WalkReload", false);
                zombie_anim.SetBool("ZD_Right_WalkReload", false);
                zombie_anim.SetBool("ZCeleb", false);
                zombie_anim.SetBool("ZDIdle", true);

            }

			z_time = 0f;
			PausePressed = true;
		} else {

				z_time = 1f;
			PausePressed = false;
		}

	}
}
