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
	/// True while the character walks; the walking code (DemoDualStickShooterCharaCS.Walk) sets it.
	/// </summary>
	public static bool start_walk;

	/// <summary>
	/// Locks walking until the tutorial's three boxes are blasted (Tut_Button_control clears it).
	/// </summary>
	public bool tut_hide_walk;

	public bool dead;

	/// <summary>
	/// The dual-stick character on the same object, whose walking code the single stick uses.
	/// </summary>
	public DemoDualStickShooterCharaCS dual_chara;

	void Start () {
		dual_chara = GetComponent<DemoDualStickShooterCharaCS> ();
		tut_hide_walk = PlayerPrefs.GetInt ("Tutorial") == 0;
		start_walk = false;
		dead = false;
		Spawn_Enemy.spawn_tutorial_en = false;
	}

	/// <summary>
	/// The single stick, handed over each frame by DemoRpgGameCS. It walks the player only in
	/// single-stick mode, where the dual-stick character is off; up on the stick is the world's
	/// forward.
	/// </summary>
	public void Move (Vector3 dir, float angle, float tilt) {
		if (!dual_chara.enabled) {
			dual_chara.Walk (dir, angle, tilt, 0f);
		}
	}

	void LateUpdate () {
		if (!dual_chara.enabled) {
			dual_chara.Animate ();
		}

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
