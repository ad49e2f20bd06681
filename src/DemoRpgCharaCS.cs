using UnityEngine;

/// <summary>
/// The player character's shared state, on the object tagged playerDemo: whether it is walking,
/// the tutorial's walk lock, and the win and death events that Player_Animations plays.
/// </summary>
public class DemoRpgCharaCS : MonoBehaviour {

	public delegate void chara_event();
	public static event chara_event celeb;
	public static event chara_event death;

	/// <summary>
	/// True while the camera roll shake is off; Cam_shake clears it to shake once and
	/// DemoDualStickShooterGameCS sets it again when the shake has run out.
	/// </summary>
	public static bool stop_jerk;

	/// <summary>
	/// True while the character walks; the walking controller (DemoDualStickShooterCharaCS.Move)
	/// sets it.
	/// </summary>
	public static bool start_walk;

	/// <summary>
	/// Locks walking until the tutorial's three boxes are blasted (Tut_Button_control clears it).
	/// </summary>
	public bool tut_hide_walk;

	public bool dead;

	void Start () {
		tut_hide_walk = PlayerPrefs.GetInt ("Tutorial") == 0;
		start_walk = false;
		dead = false;
		Spawn_Enemy.spawn_tutorial_en = false;
	}

	void LateUpdate () {
		// The tutorial's enemy comes out once the player, free to walk, takes the first steps.
		if (Ray_cast.tutorial && !tut_hide_walk && start_walk) {
			Spawn_Enemy.spawn_tutorial_en = true;
		}

		// death is raised once when health runs out; celeb every frame of the win, so the win pose
		// can follow once the celebration has started.
		if (Ray_cast.health < 1f) {
			if (!dead) {
				dead = true;
				if (death != null) {
					death ();
				}
			}
		} else {
			dead = false;
			if (Ray_cast.sec_cam && celeb != null) {
				celeb ();
			}
		}
	}
}
