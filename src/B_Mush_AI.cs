/*
 * Drives one Big Mushroom enemy. Awake caches scene objects and fills a three-bullet pool, and
 * OnEnable and Start choose the chase speed and the target. Update then steers the NavMeshAgent
 * toward that target every frame and switches the Walk and Attack animator flags by remaining
 * distance. Agent speed is held at 0 and the collider stays off until the animator leaves its
 * "Intro" state, so the enemy neither moves nor can be hit during its intro. B_Mush_Bullet reuses
 * the first inactive pooled bullet and places it at the mouth transform found in Start.
 */
using UnityEngine;
using System.Collections.Generic;

/*This script is above the Big Mushroom enemy, which takes care of nav destination, player reaching, bullet pool
and also takes care of all his movements and animations. */

public class B_Mush_AI : MonoBehaviour {
	
	public NavMeshAgent enemy_nav_agent;
	public GameObject Player;
	public GameObject Target;
	public Animator enemy_Animator;
	public bool once_dest = false;
	public bool walk = false;
	public bool attack = false;
	public float init_speed = 0;
	public float rem_dist;
	public GameObject Robo;
	public GameObject bigmusbullet;
	public Transform target_lookat;
	public Transform B_musrum;
	public Enemy_Powers en_Powers;
	public Area_coll areacoll;
	public Particles_PlaceHolder particles;
	public List<GameObject> enemy_bullets = new List<GameObject>();


	void Awake(){

		// Update turns the collider back on once the animator is out of the "Intro" state.
		gameObject.GetComponent<Collider> ().enabled = false;

		// Area_coll is looked up only in world 3; in other worlds areacoll stays unassigned.
		if (PlayerPrefs.GetInt ("World") == 3) {
			areacoll = GameObject.Find ("Area_Decider").GetComponent<Area_coll> ();
		}
		particles = GameObject.Find ("Particle_PlaceHolder1").GetComponent<Particles_PlaceHolder> ();
		bigmusbullet = particles.bigMush_bullet;
	
		// B_Mush_Bullet scans exactly these three entries, so the pool size and that loop bound
		// must stay in step.
		for (int i = 0; i < 3; i++) {
			
			GameObject _bullet = (GameObject)Instantiate (bigmusbullet, transform.position, transform.rotation);
			_bullet.SetActive (false);
			enemy_bullets.Add (_bullet);
		}
		en_Powers = GameObject.Find ("Enemy_Powers").GetComponent<Enemy_Powers> ();
		enemy_Animator = gameObject.GetComponent<Animator> ();
		Player = GameObject.FindGameObjectWithTag ("Player");
		enemy_nav_agent = gameObject.GetComponent<NavMeshAgent> ();
	
		// Unity runs OnEnable after Awake on an enabled object, so the speed chosen here is
		// replaced there by one based on the Ray_cast statics.
		if (PlayerPrefs.GetInt ("level") == 20) {

			init_speed = 3.0f;
		} else {
			
			init_speed = 1.5f;
		}
		
		// Zero speed holds the enemy in place until Update applies init_speed after the intro.
		enemy_nav_agent.speed = 0;
	}

	void OnEnable(){
	
		if (Ray_cast.world != 3) {
			if (Ray_cast.levell == 20) {
				init_speed = 2.5f;
			} else {
				init_speed = 1.5f;
			}
		} else {
			init_speed = 1.5f;
		}
		
		enemy_nav_agent.speed = 0;
	}

	void Start () {
	
		B_musrum  = transform.FindChild ("(B)_Mouth_pos");

		// The first destination is always the player, even when Target later becomes the robo;
		// Update re-targets every frame.
		enemy_nav_agent.SetDestination (Player.transform.position);

		if( PlayerPrefs.GetInt("World") != 3 ){
			// Outside world 3, levels 18 and 19 make the enemy chase and face the object named
			// "robo" instead of the player.
			if (PlayerPrefs.GetInt ("level") == 18 || PlayerPrefs.GetInt ("level") == 19) {
				Robo = GameObject.Find ("robo");
									
				Target = Robo;
				target_lookat = Robo.transform;
			
			} else {
				
				Target = Player;
				target_lookat = Player.transform;
								
			}	
		}else{
			
			Target = Player;
			target_lookat = Player.transform;
								
		}	
	}



	void Update () {
		// Only a z_time of exactly 1 runs the AI; any other value disables the animator, and the
		// agent gets no new destination that frame.
		if (PauseScr.z_time == 1f) {
			transform.LookAt (target_lookat);

			if (enemy_Animator.enabled != true) {
				enemy_Animator.enabled = true;
			}
		
			// rem_dist is read before SetDestination, so it holds the distance to the previous
			// frame's destination.
			rem_dist = enemy_nav_agent.remainingDistance;
			
			enemy_nav_agent.SetDestination (Target.transform.position);
			
			if(!enemy_Animator.GetCurrentAnimatorStateInfo(0).IsName("Intro")){
				gameObject.GetComponent<Collider>().enabled = true;
				enemy_nav_agent.speed = init_speed;
			}
		
			// Example: with stoppingDistance 2, a remaining distance of 5 plays Walk and 1.5 plays
			// Attack; a distance exactly equal to the stopping distance also picks Attack.
			if (enemy_nav_agent.remainingDistance > enemy_nav_agent.stoppingDistance) {
				//Speed animation
				
				if(Ray_cast.levell >= 16){
					enemy_Animator.speed = 1.3f;
				}else{
					enemy_Animator.speed = 1.0f;
				}
				
				walk = true;
				attack = false;
				
				enemy_Animator.SetBool ("Reaction", false);
				enemy_Animator.SetBool ("Death", false);
				enemy_Animator.SetBool ("Attack",false);
				enemy_Animator.SetBool ("Walk",true);
			} else {
				if(Ray_cast.levell >= 16){
					enemy_Animator.speed = 1.3f;
				}else{
					enemy_Animator.speed = 1.0f;
				}
				
				walk = false;
				attack = true;
				
				enemy_Animator.SetBool ("Reaction", false);
				enemy_Animator.SetBool ("Death", false);
				enemy_Animator.SetBool ("Walk",false);
				enemy_Animator.SetBool ("Attack",true);
			}
		}else{
			enemy_Animator.enabled = false;
		}
	}
	
	public void B_Mush_Bullet(){
		
		// If all three bullets are active, the loop finds none free and nothing is fired.
		for (int i = 0; i < 3; i++) {
			
			if(enemy_bullets[i].activeInHierarchy == false){
				
				enemy_bullets[i].transform.position = B_musrum.position;
				enemy_bullets[i].transform.rotation = B_musrum.rotation;
				enemy_bullets[i].SetActive(true);
				break;
			}
		}
	}

}
