/*
 * Controls one spawned enemy. Awake finds shared scene objects, picks a bullet prefab from the
 * clone's exact name, pools three inactive copies of it, and chooses what to chase. OnEnable sets
 * init_speed from the world, the level and the name, and holds the agent at zero speed. Update
 * applies that speed and enables the collider once the animator leaves "Intro". It then steers the
 * NavMeshAgent toward Target and switches the animator bools between Walk and Attack. In range,
 * Heli and dl fire from the pool on a bullet_time cooldown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Enemy_AI : MonoBehaviour {

	public GameObject Robo;
	public GameObject Target;
	public GameObject Player;
	public GameObject bullet;
	public GameObject bigmusbullet;
	public GameObject destination1;
	public GameObject destination2;
	public GameObject bullet_mush;
	public GameObject bull_mush;

	public List<GameObject> bull_mushs;

	public Follow foll;

	public NavMeshAgent enemy_nav_agent;
	public Transform target_lookat;
	public Transform enRay_cube;
	public Transform CJ_mouth;
	public Transform B_musrum;
	public Transform DL_mouth;
	public Transform CORN_mouth;
	public Transform evade_pos;
	public Transform b_MushHand;
	public Transform bu_hand;


	public Transform necro_pos1;
	public Transform necro_pos2;
	public Transform necro_pos3;

	/// <summary>
	/// Used only by "(S)Mushroom2", which waits until this reaches 0.5 seconds before Update gives
	/// its agent init_speed.
	/// </summary>
	public float spawn_timer;
	public bool turnRight = false;
	public bool turnLeft = false;
	public bool look_at = false;
	public bool shoot = false;
	public bool bull_gen = false;
	/// <summary>
	/// Seconds since the last shot, counted up only while bull_gen is true and compared against
	/// bullet_time.
	/// </summary>
	public float bullet_timer = 0f;
	public float dealyTime = 0f;
	public float init_speed = 0f;
	public float ev_stopdist = 5f;
	public float pl_stopdist;
	public bool bigB_shoot = false;

	public bool bu_mush_gen;
	public bool bu_mushTimer;

	public float min_lim = 1.5f;
	public float max_lim = 2f;
	public float mu_false_time = 0f;
	/// <summary>
	/// Cooldown between shots in seconds. OnEnable lowers it for dl to 0.5 on level 21 and to 0.6
	/// on levels 25 and 28, and for Heli to 0.6 on level 25.
	/// </summary>
	public float bullet_time = 1f;

	public Animator enemy_Animator;

	public Particles_PlaceHolder particles;
	public float gobi_dealy_time = 0f;
	public Enemy_Powers en_Powers;
	public Area_coll areacoll;

	public bool evade = false;
	public bool isdealaytime = false;
	public bool ev_en = false;
	public bool isonetime = false;
	public Vector3 en_prev_pos;
	/// <summary>
	/// While evade is true, 1 selects evade_po1 and 2 selects evade_po2; Update sets it back to 0
	/// when the enemy gets within 4 units of that point.
	/// </summary>
	public int rand_pos;
	public int bu_num;
	public Vector3 evade_po1;
	public Vector3 evade_po2;
	public Vector3 pl_pos;

	public enemy_attack en_attack;
	/// <summary>
	/// Per-enemy bullet pool filled with three objects in Awake; every gen_ method indexes slots 0
	/// to 2, so it must hold at least three entries before one of them runs.
	/// </summary>
	public List<GameObject> enemy_bullets;
	// Use this for initialization
	void Awake(){
		// The collider stays off until Update sees the animator leave its "Intro" state, so a
		// spawning enemy cannot be hit or touch anything.
		this.gameObject.GetComponent<Collider> ().enabled = false;

		en_Powers = GameObject.Find("Enemy_Powers").GetComponent<Enemy_Powers>();
		particles = GameObject.Find ("Particle_PlaceHolder1").GetComponent<Particles_PlaceHolder> ();
		enemy_nav_agent = this.gameObject.GetComponent<NavMeshAgent> ();


		if (PlayerPrefs.GetInt("World" ) == 3) {
			areacoll = GameObject.Find ("Area_Decider").GetComponent<Area_coll> ();
		}

		enemy_Animator = this.gameObject.GetComponent<Animator> ();

		int num = PlayerPrefs.GetInt ("level");

		switch(num){
		case 14:
			// On level 14 outside world 3, the Gobinater's animator runs at double speed.
			if(this.gameObject.name == "Gobinater(Clone)"&& PlayerPrefs.GetInt("World" ) != 3){
				enemy_Animator.speed = 2f;
			}
			break;
		default:
			break;
		}

		Player = GameObject.FindGameObjectWithTag ("Player");
		// The Heli takes a different ray cube, which it also uses as its look-at target below.
		if (this.gameObject.name != "Heli(Clone)") {
			enRay_cube = GameObject.FindGameObjectWithTag ("en_ray").transform;
		} else {
			enRay_cube = GameObject.Find("EnRay_Cube2").transform;
		}
		// Most enemies take their prefab from the shared Particles_PlaceHolder, and the Gobinater
		// uses its own bullet_mush. "(B)Mushroom" only sets bigmusbullet, so bullet stays as it
		// was.
		switch(this.gameObject.name){

		case "cj(Clone)":
			bullet = particles.cj_bullet;
			break;
		case "Heli(Clone)":
			bullet = particles.heli_bullet;
			break;
		case "dl(Clone)":
			bullet = particles.dl_bullet;
			break;
		case "Gobinater(Clone)":
			bullet = bullet_mush;
			break;
		case "(B)Mushroom(Clone)":
			bigmusbullet = particles.bigMush_bullet;
			break;
		case "corn(Clone)":
			bullet = particles.corn_bullet;
			break;
		case "corn(Big)(Clone)":
			bullet = particles.corn_bullet;
			break;
		}

		// The copies start inactive at the enemy's own position, and the gen_ methods move and
		// activate them later.
		if (bullet != null) {
			for (int planting = 0; planting < 3; planting++) {
				GameObject obj = Instantiate (bullet, this.transform.position, this.transform.rotation)as GameObject;
				obj.SetActive (false);
				enemy_bullets.Add (obj);
			}
		}

		if (PlayerPrefs.GetInt("World") != 3 ){
			// On levels 18 and 19 outside world 3, enemies chase the "robo" object instead of the
			// player; Robo_Walk keeps that object active on these levels.
			if (PlayerPrefs.GetInt ("level") == 18 || PlayerPrefs.GetInt ("level") == 19) {
				Robo = GameObject.Find ("robo");
				Target = Robo;
				target_lookat = Robo.transform;
			} else {
				Target = Player;
				if (this.gameObject.name != "Heli(Clone)") {
					target_lookat = Player.transform;
				} else {
					target_lookat = enRay_cube;
				}
			}
			} else {
				Target = Player;
				if (this.gameObject.name != "Heli(Clone)") {
					target_lookat = Player.transform;
				} else {
					target_lookat = enRay_cube;
				}
		}

		// The speed is only stored here. The agent is set to 0 so the enemy stands still until
		// Update copies init_speed in after the intro. For example, a cj on level 12 or 16 gets
		// CJ_Speed + 1, and on any other level just CJ_Speed.
		if (PlayerPrefs.GetInt ("World") == 1 || PlayerPrefs.GetInt ("World") == 2 || PlayerPrefs.GetInt ("World") == 4) {
			switch(this.gameObject.name){
			
			case "corn(Clone)":
				init_speed = en_Powers.corn_Speed;
				break;
			case "cj(Clone)":
				if (Ray_cast.levell != 12 && Ray_cast.levell != 16) {
					init_speed = en_Powers.CJ_Speed;
				} else {
					if (Ray_cast.levell == 12) {
						init_speed = en_Powers.CJ_Speed + 1;
					}
					if(Ray_cast.levell == 16){
						init_speed = en_Powers.CJ_Speed + 1;
					}
				}
				break;
			case "dl(Clone)":
					init_speed = en_Powers.DL_Speed;
				break;
			case "Gobinater(Clone)":
				if (Ray_cast.levell != 15 && Ray_cast.levell != 16 ) {
					init_speed = en_Powers.Gobi_Speed;
				} else {
					if (Ray_cast.levell == 15) {
						init_speed = en_Powers.Gobi_Speed + 1;
					}
					if(Ray_cast.levell == 16){
						init_speed = en_Powers.Gobi_Speed + 1;
					}
				}
				break;

			case "Heli(Clone)":
				init_speed = en_Powers.Heli_Speed;
				break;
			case "onion(Clone)":
				if (Ray_cast.levell != 15) {
					init_speed = en_Powers.onion_speed;
				} else {
					init_speed = en_Powers.onion_speed + 0.5f;
				}
					// Levels 15, 18 and 19 keep the speed set above; every other level adds one.
					if (Ray_cast.levell != 15 && Ray_cast.levell != 18 && Ray_cast.levell != 19) {
						init_speed = en_Powers.onion_speed + 1;
					}
				break;

			case "(B)Mushroom(Clone)":
				// The (B)Mushroom gets a fixed speed of 3 on level 20; on other levels init_speed
				// keeps whatever value it already had.
				if (Ray_cast.levell == 20 ) {
					init_speed = 3 ;
				}
				break;

			}
			enemy_nav_agent.speed = 0;
		}
	}

	/// <summary>
	/// OnEnable runs on every activation, right after Awake the first time, so its values override
	/// the ones Awake just set. It also runs again for a reused enemy, which turns the collider off
	/// and replays the intro protection. It reads Ray_cast.world and Ray_cast.levell rather than
	/// PlayerPrefs.
	/// </summary>
	void OnEnable(){
		this.gameObject.GetComponent<Collider> ().enabled = false;
			if (Ray_cast.world == 1 || Ray_cast.world == 2 || Ray_cast.world == 4) { 
				switch (this.gameObject.name) {

				case "corn(Clone)":
					init_speed = en_Powers.corn_Speed;
					break;
				case "cj(Clone)":
					if (Ray_cast.levell != 12 && Ray_cast.levell != 16) {
						init_speed = en_Powers.CJ_Speed;
					} else {
						if (Ray_cast.levell == 12) {
							init_speed = en_Powers.CJ_Speed + 1;
						}
						if (Ray_cast.levell == 16) {
							init_speed = en_Powers.CJ_Speed + 1;
						}
					}
					break;
				case "dl(Clone)":
					init_speed = en_Powers.DL_Speed;
					if(Ray_cast.levell == 21){
						bullet_time = 0.5f;
					}
					if (Ray_cast.levell == 25  || Ray_cast.levell == 28 ) {
						bullet_time = 0.6f;
					}
					break;
				case "Gobinater(Clone)":
					// Level 23 is added here for the Gobinater: it gets Gobi_Speed + 2, while
					// levels 15 and 16 get + 1.
					if (Ray_cast.levell != 15 && Ray_cast.levell != 16 && Ray_cast.levell != 23) {
						init_speed = en_Powers.Gobi_Speed;
					} else {
						if (Ray_cast.levell == 15) {
							init_speed = en_Powers.Gobi_Speed + 1;
						}
						if (Ray_cast.levell == 16) {
							init_speed = en_Powers.Gobi_Speed + 1;
						}
						if (Ray_cast.levell == 23) {
							init_speed = en_Powers.Gobi_Speed + 2;
						}
					}
					break;

				case "Heli(Clone)":
					init_speed = en_Powers.Heli_Speed;
					if (Ray_cast.levell == 25) {
						init_speed = en_Powers.Heli_Speed + 1f;
						bullet_time = 0.6f;
					}
					break;
				// Worked case: level 15 gives onion_speed + 0.5, levels 18 and 19 give
				// onion_speed, and any other level gives onion_speed + 1.
				case "onion(Clone)":
					if (Ray_cast.levell != 15) {
						init_speed = en_Powers.onion_speed;
					} else {
						init_speed = en_Powers.onion_speed + 0.5f;
					}
						if (Ray_cast.levell != 15 && Ray_cast.levell != 18 && Ray_cast.levell != 19) {
							init_speed = en_Powers.onion_speed + 1;
						}
					break;
			case "(B)Mushroom(Clone)":
				if (Ray_cast.levell == 20 ) {
					init_speed = 3 ;
				}
				break;

				}
				enemy_nav_agent.speed = 0;
			}else if (Ray_cast.world == 3) {
			switch (this.gameObject.name) {
			
			case "corn(Clone)":
				init_speed = en_Powers.corn_Speed1;
				break;
			case "cj(Clone)":
				init_speed = en_Powers.CJ_Speed1;
				break;
			case "dl(Clone)":
				init_speed = en_Powers.DL_Speed1;
				break;
			case "Gobinater(Clone)":
				init_speed = en_Powers.Gobi_Speed1;
				break;
			
			case "Heli(Clone)":
				init_speed = en_Powers.Heli_Speed1;
				break;
			case "corn(Big)(Clone)":
				init_speed = 3f;
				break;
			case "onion(Clone)":
				init_speed = en_Powers.onion_speed1;
				break;

			}
			}
	}

	/// <summary>
	/// Start runs once, after the first OnEnable. It finds the child transforms that the fire
	/// methods use. The Heli stores its mouth in CJ_mouth, which gen_bullet_Heli reads.
	/// </summary>
	void Start () {
		this.gameObject.GetComponent<Collider> ().enabled = false;
		bull_gen = false;
		ev_en = false;
		bull_mushs = new List<GameObject> ();

		if (this.gameObject.name == "(B)Mushroom(Clone)") {
			bu_hand = this.transform.FindChild ("B_Handcube");
		}
		if (this.gameObject.name == "Gobinater(Clone)") {
			bu_hand = this.transform.FindChild ("B_Handcube");
		}

		ev_stopdist = 5f;
		evade = false;
		destination1 = GameObject.Find ("Evade3");
		destination2 = GameObject.Find ("Evade4");
		foll = this.gameObject.GetComponentInChildren<Follow> ();
		if (this.gameObject.name == "Heli(Clone)") {
			look_at = true;
		} else {
			look_at = true;
		}
		bullet_timer = 0f;
		bu_mush_gen = false;
		switch(this.gameObject.name){
		case "cj(Clone)":
			CJ_mouth = this.transform.FindChild ("cj_Mouth_pos");
			break;
		case "Heli(Clone)":
			CJ_mouth = this.transform.FindChild ("heli_Mouth_pos");
			break;
		case "dl(Clone)":
			DL_mouth = this.transform.FindChild ("dl_Mouth_pos");
			break;
		case "(B)Mushroom(Clone)":
			B_musrum = this.transform.FindChild ("(B)_Mouth_pos");
			break;
		case "corn(Clone)":
			CORN_mouth = this.transform.FindChild ("corn_Mouth_pos");
			bull_gen = false;
			break;
		case "corn(Big)(Clone)":
			CORN_mouth = this.transform.FindChild ("corn_Mouth_pos");
			bull_gen = false;
			break;

		}

	}
	
	// Update is called once per frame
	void Update () {

			// Each frame, any enemy except "(S)Mushroom2" enables its collider and takes
			// init_speed once state layer 0 is no longer "Intro". "(S)Mushroom2" skips that gate
			// and instead waits out spawn_timer.
			if (this.gameObject.name != "(S)Mushroom2") {

				if (!enemy_Animator.GetCurrentAnimatorStateInfo (0).IsName ("Intro")) {
					this.gameObject.GetComponent<Collider> ().enabled = true;
					enemy_nav_agent.speed = init_speed;
				}
			}  else if(this.gameObject.name == "(S)Mushroom2") {

				if (spawn_timer < 0.5f ) {
					spawn_timer += Time.deltaTime;

				} else {
					enemy_nav_agent.speed = init_speed;
				}
			}

			// When PauseScr.z_time is not 1, the animator is disabled and the agent stopped, which
			// freezes the enemy. The animator is turned back on the first frame the value is 1
			// again.
			if(PauseScr.z_time == 1){

				if(!enemy_Animator.enabled){
					enemy_Animator.enabled = true;
				}

				if (this.gameObject.name == "Gobinater(Clone)") {

					en_prev_pos = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
				}
			if (enemy_Animator.GetCurrentAnimatorStateInfo (0).IsName ("Death")) {
				// When a pumpkin reaches the "Death" state, pump_die is set on its Follow
				// component.
				if(this.gameObject.name == "pumpkin(Clone)"){
					this.gameObject.GetComponent<Follow>().pump_die = true;
				}
			}

			// The enemy turns to face its target every frame, except while evading.
			if(look_at && !evade){
				this.transform.LookAt( target_lookat);
			}

			if(evade){
				if(rand_pos == 1){
					if(Vector3.Distance(this.transform.position, evade_po1) < 4f){
						evade = false;
						rand_pos = 0;
					}
				}else if(rand_pos == 2){
					if(Vector3.Distance(this.transform.position, evade_po2) < 4f){
						evade = false;
						rand_pos = 0;
					}
				}
			}

			// While Ray_cast.health is above 0, the destination follows the target's current
			// position every frame, and a null Target stops the agent. When the agent is disabled
			// or the enemy is evading, ev_en is set and, for rand_pos 1 or 2, the walk animation
			// is forced.
			if (Ray_cast.health > 0) {
				if (enemy_nav_agent.enabled && !evade) {
					if (Target != null) {
						enemy_nav_agent.destination = Target.transform.position;
					} else {
						enemy_nav_agent.Stop ();
					}
				} else {

					if (enemy_nav_agent.enabled && rand_pos == 1) {
						enemy_Animator.SetBool ("Reaction", false);
						enemy_Animator.SetBool ("Death", false);
						enemy_Animator.SetBool ("Attack", false);
						enemy_Animator.SetBool ("Walk", true);
						enemy_nav_agent.destination = Target.transform.position;
					}

					if (rand_pos == 2) {
						enemy_Animator.SetBool ("Reaction", false);
						enemy_Animator.SetBool ("Death", false);
						enemy_Animator.SetBool ("Attack", false);
						enemy_Animator.SetBool ("Walk", true);
						enemy_nav_agent.destination = Target.transform.position;
					}
					ev_en = true;
				}
			}
			if (bu_mush_gen) {
				gen_bullmush ();
			}

			// The enemy counts as arrived when the agent's remainingDistance is at or below its
			// stoppingDistance; everything below that depends on this check.
			if (enemy_nav_agent.enabled ) {
				if (enemy_nav_agent.remainingDistance <= enemy_nav_agent.stoppingDistance) {
					gobi_dealy_time += Time.deltaTime;
					// When bigB_shoot is set, the animator slows to 0.55 and gobi_dealy_time wraps
					// back to 0 every 0.85 seconds.
					if (bigB_shoot) {
						enemy_Animator.speed = 0.55f;
						if (gobi_dealy_time > 0.85f) {
							gobi_dealy_time = 0f;
						}
					}
					// bull_gen true means a cooldown is running. Once bullet_timer reaches
					// bullet_time, it is cleared, and the fire check later in the same frame
					// shoots and restarts the timer. With bullet_time 1 at 60 fps, that is one
					// shot about every 60 frames. Out of range, bull_gen is set true without
					// resetting the timer. So on arrival, an already expired timer fires on the
					// first frame.
					if (shoot) {

						if (bull_gen) {
							if (bullet_timer < bullet_time) {
								bullet_timer += Time.deltaTime;
							} else {
								bull_gen = false;
							}
						}

						if (this.gameObject.name == "Heli(Clone)") {
							if (!bull_gen) {
							
								gen_bullet_Heli ();
						
								bullet_timer = 0;
								bull_gen = true;
							}
						}

						if (this.gameObject.name == "dl" || this.gameObject.name == "dl(Clone)") {
							if (!bull_gen) {
								gen_bullet_DL ();
							
								bullet_timer = 0;
								bull_gen = true;
							}
						}
					} else if (!evade) {

						if (this.gameObject.name != "tree(Clone)") {
							enemy_Animator.SetBool ("Reaction", false);
							enemy_Animator.SetBool ("Death", false);
							enemy_Animator.SetBool ("Walk", false);
							enemy_Animator.SetBool ("Attack", true);
						
							if (this.gameObject.name == "onion(Clone)" || this.gameObject.name == "onion") {
								if (Vector3.Distance (this.transform.position, Target.transform.position) < 2f) {
									en_attack.near = true;
								} else {
									en_attack.near = false;
								}
							}
						}
					} else {
						enemy_Animator.SetBool ("Reaction", false);
						enemy_Animator.SetBool ("Death", false);
						enemy_Animator.SetBool ("Attack", false);
						enemy_Animator.SetBool ("Walk", true);
					}
				} else {
					// While out of range, the enemy walks. bu_mush_gen is cleared so that mushroom
					// shots stop, and bull_gen is held true so that no shot is taken.
					bull_gen = true;
					bu_mush_gen = false;
					enemy_Animator.SetBool ("Reaction", false);
					enemy_Animator.SetBool ("Death", false);
					enemy_Animator.SetBool ("Attack", false);
					enemy_Animator.SetBool ("Walk", true);
				}
			}
		} else{
			enemy_Animator.enabled = false;
			enemy_nav_agent.Stop ();
		}

	}

	/// <summary>
	/// Activates the first inactive pooled bullet at b_MushHand. If all three are active, nothing
	/// fires this call. Update calls it every frame while bu_mush_gen is true, so it fires at most
	/// one per frame.
	/// </summary>
	void gen_bullmush(){
		for (int gBu = 0; gBu < 3; gBu++) {
			if (!enemy_bullets[gBu].activeInHierarchy) {
				enemy_bullets [gBu].transform.position = b_MushHand.position;
				enemy_bullets [gBu].transform.rotation = b_MushHand.rotation;
				enemy_bullets [gBu].SetActive (true);
				break;
			}
		}
	}

	/// <summary>
	/// Uses the same first-free-slot search as gen_bullmush, but fires from DL_mouth, which Start
	/// found as "dl_Mouth_pos".
	/// </summary>
	void gen_bullet_DL(){
		for (int gDL = 0; gDL < 3; gDL++) {
			if (!enemy_bullets[gDL].activeInHierarchy) {
				enemy_bullets [gDL].transform.position = DL_mouth.position;
				enemy_bullets [gDL].transform.rotation = DL_mouth.rotation;
				enemy_bullets [gDL].SetActive (true);
				break;
			}
		}
	}

	/// <summary>
	/// Fires from CJ_mouth, which Start sets to the Heli's "heli_Mouth_pos" child.
	/// </summary>
	void gen_bullet_Heli(){
		for (int count2 = 0; count2 < 3; count2++) {
			if (!enemy_bullets [count2].activeInHierarchy) {
				enemy_bullets [count2].transform.position = CJ_mouth.position;
				enemy_bullets [count2].transform.rotation = CJ_mouth.rotation;
				enemy_bullets [count2].SetActive (true);
				break;
			}
		}

	}
}
