/*
 * Moves an enemy across a NavMesh toward a target and damages the player once it is in range.
 * Awake and OnEnable hold it at speed 0 and set its speed and damage by level and world. Start
 * chooses the target: the object named "robo" on levels 18 and 19 outside world 3, otherwise the
 * player. Update, only while unpaused, chases that target after the "Intro" animation state ends
 * and applies timed damage while it is within stopping distance.
 */
using UnityEngine;
public class Tree_AI : MonoBehaviour {

	public NavMeshAgent enemy_nav_agent;
	public GameObject Player;
	public GameObject Target;
	public Animator enemy_Animator;
	public bool once_dest;
	public bool walk;
	public bool attack;
	public bool start_reduction;
	public float init_speed;
	public float rem_dist;
	public float health_red;
	public GameObject Robo;
	public GameObject tree_dust;
	public GameObject tree_bottom;
	public Transform target_lookat;
	public Collider[] en_colliders;
	public Area_coll areacoll;
	public float health_timer;
	public float temp_timer;
	public float radius;
	public Enemy_Powers en_powers;
	// Use this for initialization

	void Awake()
	{

		// The collider stays off until Update sees that the "Intro" state has ended.
		this.gameObject.GetComponent<Collider> ().enabled = false;
		enemy_Animator = this.gameObject.GetComponent<Animator> ();
		Player = GameObject.FindGameObjectWithTag ("Player");
		enemy_nav_agent = this.gameObject.GetComponent<NavMeshAgent> ();
		if (PlayerPrefs.GetInt ("World") == 3) {
			areacoll = GameObject.Find ("Area_Decider").GetComponent<Area_coll> ();
		}
		en_powers = GameObject.Find ("Enemy_Powers").GetComponent<Enemy_Powers> ();
		tree_dust.GetComponent<ParticleSystem> ().enableEmission = false;
		// Unity calls Awake, then OnEnable, then Start on first activation, so Start's switch sets
		// the first spawn's speed. Later re-enables use OnEnable's values instead: on level 21
		// that is 5 first and 4 after a re-enable.
		switch (PlayerPrefs.GetInt ("level")) {
		case 21:
			init_speed = 5f;
			break;
		case 22:
			init_speed = 5f;
			break;
		case 23:
			init_speed = 5f;
			break;
		case 24:
			init_speed = 5f;
			break;
		default:
			init_speed = 2.5f;
			break;

		}
		// Speed stays 0 until Update applies init_speed after the intro.
		enemy_nav_agent.speed = 0f;
	}
	void OnDisable(){
		// A "tree(Small)" snaps back to its root's position when disabled, so a later enable
		// starts it there.
		if (this.gameObject.name == "tree(Small)") {
			this.transform.position = this.transform.root.transform.position;
		}
	}
		

	void Start () 
	{
		enemy_nav_agent.SetDestination (Player.transform.position);
		if (PlayerPrefs.GetInt ("World") != 3) {
			if (PlayerPrefs.GetInt ("level") == 18 || PlayerPrefs.GetInt ("level") == 19) {
				Robo = GameObject.Find ("robo");
				Target = Robo;
				target_lookat = Robo.transform;
			} else {
				Target = Player;
				target_lookat = Player.transform;
			}
		} else {
			Target = Player;
			target_lookat = Player.transform;

		}
		switch (PlayerPrefs.GetInt ("level")) {
		case 21:
			init_speed = 5f;
			break;
		case 22:
			init_speed = 5f;
			break;
		case 23:
			init_speed = 5f;
			break;
		case 24:
			init_speed = 5f;
			break;
		default:
			init_speed = 2.5f;
			break;

		}
		enemy_nav_agent.speed = 0f;
	}
	void OnEnable()
	{
		if (PlayerPrefs.GetInt ("World") != 3) {
			switch (PlayerPrefs.GetInt ("level")) {
			case 21:
				init_speed = 4f;
				break;
			case 22:
				init_speed = 5f;
				break;
			case 23:
				init_speed = 5f;
				break;
			case 24:
				init_speed = 5f;
				break;
			case 27:
				init_speed = 5.5f;
				break;
			default:
				init_speed = 2.5f;
				break;

			}

			// Damage waits 0.1 s between hits. Outside world 3 each hit takes 1 health; world 3
			// uses the Enemy_Powers value.
			health_timer = 0.1f;

			health_red = 1f;
		} else {
			init_speed = 2.5f;
			health_timer = 0.1f;
			// Bullet Damage Here
			health_red = en_powers.tree_Damage1;

		}
		enemy_nav_agent.speed = 0f;
		start_reduction = false;
		// Radius of the damage sphere around the dust particle position.
		radius = 1.3f;
	}

	void Update () 
	{
		if (PauseScr.z_time == 1) {
			// The animator is switched off while paused and back on here, so the enemy freezes in
			// its pose.
			if(enemy_Animator.enabled == false)
				enemy_Animator.enabled = true;
			rem_dist = enemy_nav_agent.remainingDistance;


			enemy_nav_agent.SetDestination (Target.transform.position);
			if (enemy_Animator.GetCurrentAnimatorStateInfo (0).IsName ("Intro") == false) {
				this.gameObject.GetComponent<Collider> ().enabled = true;
				enemy_nav_agent.speed = init_speed;
				// Walking resets the damage timer, so each approach starts a fresh delay.
				if (enemy_nav_agent.remainingDistance > enemy_nav_agent.stoppingDistance) {
					

					start_reduction = false;
					temp_timer = 0f;
					if (Ray_cast.levell >= 21) {
						enemy_Animator.speed = 1.3f;
					}
					walk = true;
					attack = false;
					tree_dust.GetComponent<ParticleSystem> ().enableEmission = false;
					enemy_Animator.SetBool ("Reaction", false);
					enemy_Animator.SetBool ("Death", false);
					enemy_Animator.SetBool ("Walk", true);
				} else {
					walk = false;
					attack = true;
					tree_dust.GetComponent<ParticleSystem> ().enableEmission = true;
					// The timer builds until it reaches health_timer, start_reduction is set, and
					// the hit lands on the following frame before the timer resets. Every
					// Player-tagged collider inside the sphere advances this same shared timer.
					en_colliders = Physics.OverlapSphere (tree_dust.transform.position, radius);
					foreach (Collider each in en_colliders) {
						if (each.gameObject.tag == "Player") {
							if (start_reduction) {
								Ray_cast.health -= health_red;
								start_reduction = false;
								temp_timer = 0f;
							} else {
								if (temp_timer < health_timer) {
									temp_timer += Time.deltaTime;
								} else {
									start_reduction = true;
								}
							}
						}
					}

					enemy_Animator.SetBool ("Reaction", false);
					enemy_Animator.SetBool ("Death", false);
					enemy_Animator.SetBool ("Walk", false);
				}
			}
		}else
			enemy_Animator.enabled = false;
	}
}
