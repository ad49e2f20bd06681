using UnityEngine;

/// <summary>
/// The player character in dual-stick mode, on the object tagged playerDemo.
/// DemoDualStickShooterGameCS feeds it the sticks every frame: Move walks it over the ground, Aim
/// turns it toward the fire stick, SetTriggerState holds the gun's trigger. Once the frame's input
/// is in, LateUpdate turns the character and raises the animation event that matches what it does
/// (Player_Animations listens).
/// </summary>
public class DemoDualStickShooterCharaCS : MonoBehaviour {

	public delegate void chara_anim();
	public static event chara_anim idle;
	public static event chara_anim bShoot;
	public static event chara_anim dShoot;
	public static event chara_anim dWalk;
	public static event chara_anim dWalkShoot;

	public static DemoDualStickShooterCharaCS Instance;

	public static bool start_shoot;
	public static bool start_walk;
	public static bool side_walk;
	/// <summary>
	/// Set by an enemy bullet that hits the player (MoveFast2): the hit reaction then plays for
	/// hit_time seconds before the walk and shoot animations come back.
	/// </summary>
	public static bool hit1;
	public static bool attack_anim;

	public DemoDualStickShooterGameCS game;
	/// <summary>
	/// The character's shared state on the same object; its tut_hide_walk locks walking.
	/// </summary>
	public DemoRpgCharaCS gameCS;

	public float walkSpeed = 5f;
	/// <summary>
	/// Degrees per second at full tilt, so aiming speed is proportional to the stick's tilt.
	/// </summary>
	public float turnSpeed = 720f;
	public float hit_time = 0.5f;

	public float walk_angle;
	public float walk_tilt;
	public float aim_angle;
	public float aim_tilt;
	public bool trigger;
	public float hit_timer;

	void Awake () {
		Instance = this;
		gameCS = gameObject.GetComponent<DemoRpgCharaCS> ();
	}

	public void Init (DemoDualStickShooterGameCS game) {
		this.game = game;
		start_shoot = false;
		hit1 = false;
		attack_anim = false;
	}

	/// <summary>
	/// dir is the stick's normalized vector, angle its direction in degrees (0 is up), tilt how
	/// far it is pushed (0 to 1). Up on the stick is the camera's forward. In single-stick mode
	/// this character is off, and DemoRpgCharaCS walks the player with Walk.
	/// </summary>
	public void Move (Vector3 dir, float angle, float tilt) {
		if (enabled) {
			Walk (dir, angle, tilt, game.camOrbitalAngle);
		}
	}

	/// <summary>
	/// Walks as Move describes; orbit is the camera's orbital angle, added to the stick's.
	/// </summary>
	public void Walk (Vector3 dir, float angle, float tilt, float orbit) {
		// No walking in the tutorial until it is unlocked, nor while paused or once the level is
		// won, lost or timed up.
		if (gameCS.tut_hide_walk || En_Spawn.stop_time || PauseScr.z_time != 1f) {
			tilt = 0f;
		}

		walk_tilt = tilt;
		start_walk = tilt > 0f;
		DemoRpgCharaCS.start_walk = start_walk;

		if (start_walk) {
			Vector3 ground_dir = Quaternion.Euler (0f, orbit, 0f) * new Vector3 (dir.x, 0f, dir.y).normalized;
			transform.position += ground_dir * (walkSpeed * tilt * Time.deltaTime);
			walk_angle = angle + orbit;
		}
	}

	public void Aim (float angle, float tilt) {
		aim_angle = angle + game.camOrbitalAngle;
		aim_tilt = tilt;
	}

	public void SetTriggerState (bool on) {
		trigger = on;
		start_shoot = on;
	}

	void LateUpdate () {
		Animate ();
	}

	/// <summary>
	/// Turns the character and raises the animation event of what it does; DemoRpgCharaCS calls
	/// it in single-stick mode, where this character is off.
	/// </summary>
	public void Animate () {
		// The fire stick decides where the character faces; without it, it faces where it walks.
		if (aim_tilt > 0f) {
			Turn (aim_angle, aim_tilt);
		} else if (walk_tilt > 0f) {
			Turn (walk_angle, walk_tilt);
		}

		if (hit1) {
			hit1 = false;
			hit_timer = 0f;
		}
		if (attack_anim) {
			if (hit_timer < hit_time) {
				hit_timer += Time.deltaTime;
				return;
			}
			attack_anim = false;
		}

		// Death and the win have their own animations (DemoRpgCharaCS).
		if (Ray_cast.health < 1f || Ray_cast.sec_cam) {
			return;
		}

		if (trigger) {
			if (walk_tilt > 0f) {
				if (dWalkShoot != null) dWalkShoot ();
			} else if (aim_tilt > 0f) {
				if (dShoot != null) dShoot ();
			} else {
				// Trigger held without aiming: shoots straight ahead.
				if (bShoot != null) bShoot ();
			}
		} else if (walk_tilt > 0f) {
			if (dWalk != null) dWalk ();
		} else {
			if (idle != null) idle ();
		}
	}

	void Turn (float angle, float tilt) {
		transform.rotation = Quaternion.RotateTowards (transform.rotation, Quaternion.Euler (0f, angle, 0f), turnSpeed * tilt * Time.deltaTime);
	}
}
