/*
 * Drives one CeeJay enemy. Awake caches scene objects, fills a three-bullet pool and holds the
 * agent at speed 0. OnEnable picks the chase speed by world, level or wave, and Start picks the
 * player or the robo as target. Update steers toward the target each frame and switches between
 * Walk and Attack animation flags by remaining distance. Speed and collider are applied only once
 * the animator leaves "Intro". Cj_Bullet reuses the first inactive pooled bullet from the mouth
 * transform.
 */
using UnityEngine;
using System.Collections.Generic;

/*This script is above the CeeJay enemy, which takes care of nav destination, player reaching, bullet pool
 and also takes care of all his movements and animations. */

public class CJ_AI : MonoBehaviour {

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
	public GameObject bullet;
	public Transform target_lookat;
	public Transform CJ_mouth;
	public Enemy_Powers en_Powers;
	public Area_coll areacoll;
	public Particles_PlaceHolder particles;
	public List<GameObject> enemy_bullets = new List<GameObject>();

	void Awake(){
	
		gameObject.GetComponent<Collider> ().enabled = false;

		if (PlayerPrefs.GetInt ("World") == 3) {
			areacoll = GameObject.Find ("Area_Decider").GetComponent<Area_coll> ();
		}

		particles = GameObject.Find ("Particle_PlaceHolder1").GetComponent<Particles_PlaceHolder> ();
		
		// Only an object named "cj(Clone)" takes the prefab from the placeholder; any other object
		// instantiates whatever bullet holds already.
		if(this.name == "cj(Clone)"){
			bullet = particles.cj_bullet;
		}

		for (int i = 0; i < 3; i++) {
			
			GameObject _bullet = (GameObject)Instantiate (bullet, transform.position, transform.rotation);
			_bullet.SetActive (false);
			enemy_bullets.Add (_bullet);
		}
		en_Powers = GameObject.Find ("Enemy_Powers").GetComponent<Enemy_Powers> ();
		enemy_Animator = gameObject.GetComponent<Animator> ();
		Player = GameObject.FindGameObjectWithTag ("Player");
		enemy_nav_agent = gameObject.GetComponent<NavMeshAgent> ();
		// Clones take CJ_Speed from Enemy_Powers, and other objects keep the agent's own speed;
		// OnEnable then replaces this value.
		if(this.name == "cj(Clone)"){
			init_speed = en_Powers.CJ_Speed;
		}else{
			init_speed = enemy_nav_agent.speed;
		}
		enemy_nav_agent.speed = 0;
	}

	
	void OnEnable(){
		
		// Outside world 3, level 12 adds 1 to CJ_Speed. In world 3 speed depends on wavecount: 11
		// to 14 gives 3.5 and 16 or more gives 4. Any other count, including exactly 15, gives
		// 3.0.
		if (Ray_cast.world != 3) {
			if (Ray_cast.levell != 12) {
				init_speed = en_Powers.CJ_Speed;
			} else {
				init_speed = en_Powers.CJ_Speed + 1;
			}
		} else {
			// This branch reads areacoll, which Awake looks up only in world 3, the same world
			// that reaches here.
			if(areacoll.wavecount > 10 && areacoll.wavecount < 15){
				init_speed = 3.5f;
			}else if(areacoll.wavecount > 15){
				init_speed = 4f;
			}else{
				init_speed = 3.0f;
			}
		}

		enemy_nav_agent.speed = 0;
	}

	void Start () {

		if (this.name == "cj(Clone)") {
			// Cj_Bullet positions bullets at CJ_mouth, which is looked up only for "cj(Clone)".
			CJ_mouth  = transform.FindChild ("cj_Mouth_pos");
		}
		enemy_nav_agent.SetDestination (Player.transform.position);

		if( Ray_cast.world != 3 ){
			if (Ray_cast.levell == 18 || Ray_cast.levell == 19) {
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

		if (PauseScr.z_time == 1f) {
			transform.LookAt (target_lookat);

			if (enemy_Animator.enabled != true) {
				enemy_Animator.enabled = true;
			}
			
			rem_dist = enemy_nav_agent.remainingDistance;
			
			enemy_nav_agent.SetDestination (Target.transform.position);
			
			if(!enemy_Animator.GetCurrentAnimatorStateInfo(0).IsName("Intro")){
				gameObject.GetComponent<Collider>().enabled = true;
				enemy_nav_agent.speed = init_speed;
			}
			
			// Walk while farther than the agent's stopping distance; otherwise Attack, including
			// when the two are exactly equal.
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
				// The attack animation runs at 1.45 on levels 26 to 28, at 1.3 on other levels
				// from 16 up, and at 1.0 below 16.
				if(Ray_cast.levell >= 16){
					if(Ray_cast.levell == 26){//cj march//
						enemy_Animator.speed = 1.45f;
					}else if(Ray_cast.levell == 27 || Ray_cast.levell == 28){
						enemy_Animator.speed = 1.45f;//weekend
					}else{
						enemy_Animator.speed = 1.3f;
					}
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

	public void Cj_Bullet(){
		
		// When all three bullets are active, no bullet is fired.
		for (int i = 0; i < 3; i++) {
			
			if(enemy_bullets[i].activeInHierarchy == false){
				
				enemy_bullets[i].transform.position = CJ_mouth.position;
				enemy_bullets[i].transform.rotation = CJ_mouth.rotation;
				enemy_bullets[i].SetActive(true);
				break;
			}
		}
	}
}
