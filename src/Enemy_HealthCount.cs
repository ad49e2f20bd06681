/*
 * Tracks hits on one pooled enemy and drives its death and the kill and achievement bookkeeping
 * that follows. Awake picks a hit effect by the object's name and pre-builds three copies of it.
 * Start and OnEnable fetch scene objects and reset per-life state. OnTriggerEnter adds each
 * bullet's power to shot_count and shrinks the optional health bars. Update compares shot_count
 * with no_shots, or checks the Gobi bar width, to play the death animation and count time up to
 * death_time, then updates the survival wave counters and the PlayerPrefs achievement counters.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Enemy_HealthCount : MonoBehaviour {
	/// <summary>
	/// no_shots is the damage that kills, shot_count sums the bullet power taken this life, and
	/// rem_shot is the remaining damage, used only to size the Gobi health bar.
	/// </summary>
	public int no_shots,shot_count,big_shot,rem_shot;
	public Follow follow;
	public Enemy_AI enemy_ai;
	/// <summary>
	/// orig_scale is the full bar width (2.6). scale_fac is the width Health_Bar2reduce loses per
	/// hit, and it is overwritten by the new Gobi bar width after a hit. timer counts seconds of
	/// the death animation up to death_time.
	/// </summary>
	public float timer,orig_scale,scale_fac,Enemy_Health,death_time;
	public rot_follow Rot_Follow;
	public GameObject cj_look,Gobi_HealthReduse, Gobi_HealthBar,Health_Bar2,Health_Bar2reduce,tree;
	public GameObject shot_particle,Player;
	public Transform lookCam,hlth_brclone;
	public Enemy_Pool enemy_pool;
	public Area_coll area_coll;

	const int CRAZYJALABDIECOUNT = 150;

	public En_Spawn en_spawn;
	/// <summary>
	/// once_die limits survival counting to one time per life; OnEnable clears it.
	/// </summary>
	public bool once_die,onceTree,shot,istimer,health_bar,once,health_once;
	/// <summary>
	/// Static, so all enemies share it: any enemy's Start clears it, and the first death during the
	/// tutorial sets it.
	/// </summary>
	public static bool tutorial_over;
	public Survival_Waves survival_waves;
	public Ray_cast ray_scr;
	public Spawn_Enemy sp_en;
	/// <summary>
	/// Pool of three hit effects built in Awake and reused by hit_particle_gen.
	/// </summary>
	public List<GameObject> hit_particle;

	public Particles_PlaceHolder particles;

	void Awake() {
		// Awake runs before Start, so the effect pool exists before any bullet can arrive. The
		// placeholder object must be in the scene, or GetComponent is called on null and throws.
		particles = GameObject.Find("Particle_PlaceHolder1").GetComponent<Particles_PlaceHolder>();

		//based on enemy name update the particles he uses
		switch (gameObject.name) {

		case "cj(Clone)":
		{
			shot_particle = particles.shot_part.CJ_BloodHit;
			break;
		}

		case "Heli(Clone)":
		{
			shot_particle = particles.shot_part.Heli_BloodHit;
			break;
		}

		case "dl(Clone)":
		{
			shot_particle = particles.shot_part.dl_BloodHit;
			break;
		}

		case "(S)Mushroom(Clone)":
		{
			shot_particle = particles.shot_part.S_Mushroom_BloodHit;
			break;
		}

		case "(S)Mushroom2(Clone)":
		{
			shot_particle = particles.shot_part.S_Mushroom_BloodHit;
			break;
		}

		case "(S)Mushroom2":
		{
			shot_particle = particles.shot_part.S_Mushroom_BloodHit;
			break;
		}

		case "Gobinater(Clone)":
		{
			shot_particle = particles.shot_part.gobi_bloodHit;
			break;
		}

		case "(B)Mushroom(Clone)":
		{
			shot_particle = particles.shot_part.big_mush;
			break;
		}

		case "pumpkin(Clone)":
		{
			shot_particle = particles.shot_part.pumpkin_BloodHit;
			break;
		}

		case "tree(Clone)":
		{
			shot_particle = particles.shot_part.tree_BloodHit;
			break;
		}

		case "tree(Small)":
		{
			shot_particle = particles.shot_part.tree_BloodHit;
			break;
		}

		case "onion(Clone)":
		{
			shot_particle = particles.shot_part.onion_BloodHit;
			break;
		}

		case "corn(Clone)":
		{
			shot_particle = particles.shot_part.Corn_BloodHit;
			break;
		}

		case "corn(Big)(Clone)":
		{
			shot_particle = particles.shot_part.Corn_BloodHit;
			break;
		}
		}

		// Three inactive copies are made, and activeInHierarchy later marks which ones are free.
		for (int i= 0; i < 3 ; i++) {
			GameObject particleTemp = (GameObject)Instantiate(shot_particle,transform.position,transform.rotation);
			particleTemp.SetActive(false); //for tracking using active in hierarchy
			hit_particle.Add (particleTemp);
		}
	}


	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag ("Player");

		// In world 3 the enemy reports to Survival_Waves, otherwise to Spawn_Enemy. Update's wave
		// counting relies on survival_waves having been found here.
		if(PlayerPrefs.GetInt("World") == 3)
			survival_waves = GameObject.Find ("Survival_Waves").GetComponent<Survival_Waves>();
		else
			sp_en = GameObject.Find("_Spawn_Enemies").GetComponent<Spawn_Enemy>();

		tutorial_over = false;
		// The second health bar is shown only when Spawn_Enemy.last is set, which matches the
		// extra shrinking done in OnTriggerEnter.
		if(Health_Bar2!=null && Spawn_Enemy.last)
			Health_Bar2.SetActive(true);
		else if(Health_Bar2!=null)
			Health_Bar2.SetActive (false);
		health_once = false;
		en_spawn = gameObject.GetComponent<En_Spawn> ();	
		enemy_pool = GameObject.Find ("EnemyPool").GetComponent<Enemy_Pool> ();
		area_coll = gameObject.GetComponent <Area_coll> ();
		lookCam = GameObject.Find ("Main Camera").transform;

		shot = false;
		shot_count = 0;

		once = false;
		orig_scale = 2.6f;

		// Sets the step removed from Health_Bar2reduce per hit: orig_scale is split into no_shots
		// parts, for example 2.6 / 10 = 0.26, or into 100 parts for (B)Mushroom.
		if (gameObject.name == "(B)Mushroom(Clone)")
		{
			scale_fac = orig_scale / 100;
		} else
		{
			scale_fac = orig_scale / no_shots; 
		}

		////////////////////////////
		/// Gobinator healthBar ////
		///
		 if(Gobi_HealthBar != null)
		 {
			// The Gobi bar starts at full width and stays hidden until the first hit.
			Gobi_HealthReduse.transform.localScale = new Vector3(orig_scale,17.6889f,1);
			Gobi_HealthBar.gameObject.SetActive(false);
		 }

		tree = GameObject.Find ("tree");
		follow = gameObject.GetComponent <Follow> ();
		Rot_Follow = gameObject.GetComponent <rot_follow> ();
		enemy_ai = gameObject.GetComponent <Enemy_AI> ();
		// ray_scr is fetched only while Ray_cast.health is positive; the survival kill counting in
		// Update dereferences it.
		if (Ray_cast.health > 0) {
			ray_scr = Player.GetComponent<Ray_cast> ();
		}


	}

	/// <summary>
	/// Runs on each activation, including reuse from the pool, so per-life state and the collider
	/// are restored here; Start runs only once per object.
	/// </summary>
	void OnEnable() {
		istimer = false;
		shot = false;
		shot_count = 0;

		orig_scale = 2.6f;

		once_die = false;
		onceTree = false;
		this.GetComponent<Collider>().enabled = true;

		////////////////////////////
		/// Gobinator healthBar ////
		///
		if(Gobi_HealthBar != null)
		{
			Gobi_HealthReduse.transform.localScale = new Vector3(orig_scale,17.6889f,1);
			Gobi_HealthBar.gameObject.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
	
		//Only the Gobinator has a health bar
		if (shot_count >= 1 && no_shots > 1) {
			if(Gobi_HealthBar != null)
			{
				Gobi_HealthBar.gameObject.SetActive (true);
				if (!health_once) {
					health_once = true;
				}
			}
		}

		//when the enemy has been shot enough times to kill it, play death animations, timer starts for death time
		if (shot_count >= no_shots || (Gobi_HealthBar != null && Gobi_HealthReduse.transform.localScale.x <= 0)) {
			if (Gobi_HealthBar != null)
				Gobi_HealthBar.gameObject.SetActive (false);
			// Speed 0 halts the NavMeshAgent, and disabling the BoxCollider stops further bullet
			// triggers during the death animation.
			gameObject.GetComponent <NavMeshAgent> ().speed = 0;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent <Animator> ().SetBool ("Reaction", false);
			gameObject.GetComponent <Animator> ().SetBool ("Walk", false);
			gameObject.GetComponent <Animator>().SetBool("Death",true);
			istimer = true;			

			if(Ray_cast.tutorial && tutorial_over == false)
			{
				tutorial_over=true;
			}

			if (istimer == true) {
				// timer advances by the frame time on each frame of the death animation.
				timer += Time.deltaTime;
			}

			//Once the death time has ended, enemy is destostroyed and the ObjectPool is creates a new one
			if (timer > death_time) {
				follow.die = true;
				// Survival counting runs once per life, only in world 3 while Ray_cast.last is 0.
				// tree(Small) adds half a wave kill and a player kill but leaves enemy_num alone,
				// tree(Clone) only lowers enemy_num, and every other enemy does all three.
				if (Ray_cast.world == 3 && Ray_cast.last == 0 && !once_die) {
					if(gameObject.name == "tree(Small)")
					{
						survival_waves.Wavekill_count +=0.5f;
						ray_scr.kills++;
						Ray_cast.kills_count = (int)ray_scr.kills;
						once_die = true;
					}
					else if(gameObject.name == "tree(Clone)"){

						survival_waves.enemy_num--;
						once_die = true;
					}
					else
					{
						survival_waves.enemy_num--;
						ray_scr.kills++;
						Ray_cast.kills_count = (int) ray_scr.kills;
						survival_waves.Wavekill_count ++;	
						once_die = true;
					}
					if(PlayerPrefs.GetInt("World") == 3)
					{
						gamePlayGui_Script.instance.kills_Title.text = "kills";
						// The kill label shows the integer copy of the player's kill count.
						gamePlayGui_Script.instance.kills_count_lable.text = "" + Ray_cast.kills_count;
					}
				}

				// timer and istimer are cleared once the bookkeeping below has been reached.
				timer = 0;
				istimer = false;
			
				//Achievements section 
				if (PlayerPrefs.GetInt ("Tutorial") == 1 && PlayerPrefs.GetInt ("MushrromDieCount") < static_Constants.instance.mushroomDieCount && gameObject.name == "(S)Mushroom(Clone)" && PlayerPrefs.GetInt("Achievment3")==0) {
					Debug.Log("mushroom killed");
					PlayerPrefs.SetInt ("MushrromDieCount", PlayerPrefs.GetInt ("MushrromDieCount") + 1);
					if (PlayerPrefs.GetInt ("MushrromDieCount") == static_Constants.instance.mushroomDieCount) {
						Debug.Log("achievmnt _3 unlockeed");
						AchievementsScript.Instance.AllAchivCall ();
					}
				}

				if ( PlayerPrefs.GetInt ("SnailstarDieCount") < static_Constants.instance.snailDieCount && gameObject.name == "onion(Clone)" && PlayerPrefs.GetInt("Achievment4")==0 ) {
					PlayerPrefs.SetInt ("SnailstarDieCount", PlayerPrefs.GetInt ("SnailstarDieCount")+1);
					if (PlayerPrefs.GetInt ("SnailstarDieCount") == static_Constants.instance.snailDieCount) {
						AchievementsScript.Instance.AllAchivCall ();
					}
				}			

				if (PlayerPrefs.GetInt ("CrazyjalabDieCount") < static_Constants.instance.crazyDieCount  && gameObject.name == "cj(Clone)" && PlayerPrefs.GetInt("Achievment6")==0 ) {
					PlayerPrefs.SetInt ("CrazyjalabDieCount", PlayerPrefs.GetInt ("CrazyjalabDieCount")+1);
					if (PlayerPrefs.GetInt ("CrazyjalabDieCount") == static_Constants.instance.crazyDieCount) {
						AchievementsScript.Instance.AllAchivCall ();
					}
				}

				if (PlayerPrefs.GetInt ("DeadlyLevenderDieCount") < static_Constants.instance.dlDieCount && gameObject.name == "dl(Clone)" && PlayerPrefs.GetInt("Achievment8")==0 ) {
					PlayerPrefs.SetInt ("DeadlyLevenderDieCount", PlayerPrefs.GetInt ("DeadlyLevenderDieCount")+1);
					if (PlayerPrefs.GetInt ("DeadlyLevenderDieCount") == static_Constants.instance.dlDieCount) {
					AchievementsScript.Instance.AllAchivCall ();
					}
				}

				// HeliMocha counts to at most 2 and fires on reaching 1, and only when
				// upgrade_Equip4 is set.
				if (PlayerPrefs.GetInt ("Achievment31")==0 && PlayerPrefs.GetInt("upgrade_Equip4")== 1 && gameObject.name == "Heli(Clone)" && PlayerPrefs.GetInt ("HeliMocha") < 2) {
					PlayerPrefs.SetInt ("HeliMocha", PlayerPrefs.GetInt ("HeliMocha") + 1);
					if (PlayerPrefs.GetInt ("HeliMocha") == 1) {
						AchievementsScript.Instance.AllAchivCall();
					}
				}

				if ( PlayerPrefs.GetInt ("FlyCalabsDieCount") < static_Constants.instance.calabsDieCount && gameObject.name == "Heli(Clone)" && PlayerPrefs.GetInt("Achievment10")== 0 ) {
					PlayerPrefs.SetInt ("FlyCalabsDieCount", PlayerPrefs.GetInt ("FlyCalabsDieCount")+1);
					if (PlayerPrefs.GetInt ("FlyCalabsDieCount") == static_Constants.instance.calabsDieCount) {
					AchievementsScript.Instance.AllAchivCall ();
					}
				}

				if ( PlayerPrefs.GetInt ("PumpkinDieCount") < static_Constants.instance.pumpkinDieCount  && gameObject.name == "pumpkin(Clone)" && PlayerPrefs.GetInt("Achievment9")== 0 ) {
					PlayerPrefs.SetInt ("PumpkinDieCount", PlayerPrefs.GetInt ("PumpkinDieCount")+1);
					if (PlayerPrefs.GetInt ("PumpkinDieCount") == static_Constants.instance.pumpkinDieCount) {
						AchievementsScript.Instance.AllAchivCall();
					}
				}

				if ( PlayerPrefs.GetInt ("pumpkinKillCount") < static_Constants.instance.pumkinKillCountWithBag   && gameObject.name == "pumpkin(Clone)" && PlayerPrefs.GetInt("Achievment27")== 0 && PlayerPrefs.GetInt("upgrade_Equip0") == 1) {
					PlayerPrefs.SetInt ("pumpkinKillCount", PlayerPrefs.GetInt ("pumpkinKillCount")+1);
					if (PlayerPrefs.GetInt ("pumpkinKillCount") == static_Constants.instance.pumkinKillCountWithBag) {
						AchievementsScript.Instance.AllAchivCall ();
					}
				}

				// On levels 10, 20 and 30, a (B)Mushroom death with Weapen_Equip1 set stores
				// KillMrOraclPhoton and fires the check directly, with no counter.
				if (Ray_cast.levell == 10 || Ray_cast.levell == 20 ||  Ray_cast.levell == 30) {
					if (gameObject.name == "(B)Mushroom(Clone)" && PlayerPrefs.GetInt ("Achievment34") == 0 && PlayerPrefs.GetInt ("Weapen_Equip1") == 1) {
						PlayerPrefs.SetInt ("KillMrOraclPhoton", 1);
						AchievementsScript.Instance.AllAchivCall ();
						
					}
				}


				if ( PlayerPrefs.GetInt ("GobinatorDieCount") < static_Constants.instance.gobiDieCount && gameObject.name == "Gobinater(Clone)" && PlayerPrefs.GetInt("Achievment12")== 0 ) {
					PlayerPrefs.SetInt ("GobinatorDieCount", PlayerPrefs.GetInt ("GobinatorDieCount")+1);
					if (PlayerPrefs.GetInt ("GobinatorDieCount") == static_Constants.instance.gobiDieCount) {
						AchievementsScript.Instance.AllAchivCall ();
					}
				}

				// This target is fixed at 3 rather than read from static_Constants.
				if ( PlayerPrefs.GetInt ("MrOracleDieCount") < 3 && gameObject.name =="(B)Mushroom(Clone)" && PlayerPrefs.GetInt("Achievment14")== 0 ) {
					PlayerPrefs.SetInt ("MrOracleDieCount", PlayerPrefs.GetInt ("MrOracleDieCount")+1);
					if (PlayerPrefs.GetInt ("MrOracleDieCount") == 3) {
					AchievementsScript.Instance.AllAchivCall ();
					}
				}

				if ( PlayerPrefs.GetInt ("CornDieCount") < static_Constants.instance.cornDieCount && gameObject.name == "corn(Clone)" && PlayerPrefs.GetInt("Achievment15")== 0 ) {
					PlayerPrefs.SetInt ("CornDieCount", PlayerPrefs.GetInt ("CornDieCount")+1);
					if (PlayerPrefs.GetInt ("CornDieCount") == static_Constants.instance.cornDieCount) {
						AchievementsScript.Instance.AllAchivCall ();
					}
				}

				if ( PlayerPrefs.GetInt ("WildRootDieCount") < static_Constants.instance.wildrootDieCount && gameObject.name == "tree(Clone)" && PlayerPrefs.GetInt("Achievment18")== 0 ) {
					PlayerPrefs.SetInt ("WildRootDieCount", PlayerPrefs.GetInt ("WildRootDieCount")+1);
					if (PlayerPrefs.GetInt ("WildRootDieCount") == static_Constants.instance.wildrootDieCount) {
						AchievementsScript.Instance.AllAchivCall ();
					}
				}

				// Deaths of (B)Mushroom, cloned or not, set enemy_pool.onetime.
				if (gameObject.name == "(B)Mushroom" || gameObject.name == "(B)Mushroom(Clone)") {
					enemy_pool.onetime = true;
				}


			}
		}

		//healthBar will look at the player
		if (Gobi_HealthBar != null) {
			// Both bars face the camera on every frame, whether the enemy is dead or alive.
			Gobi_HealthBar.transform.LookAt (lookCam);
		}
		if (Health_Bar2 != null) {
			Health_Bar2.transform.LookAt (lookCam);
		}
	}

	/// <summary>
	/// Only objects tagged bullet count. Each must carry MoveFast2, whose bullet_power is cast to
	/// int and added as damage.
	/// </summary>
	void OnTriggerEnter(Collider Col) {
		//Enemy Takes hit from bullet
		if (Col.gameObject.tag == "bullet") {
		
			//Stops Enemy on colission
			gameObject.GetComponent <NavMeshAgent>().destination = gameObject.transform.position;
			istimer = false;
			shot = false;
			shot_count+=(int)Col.gameObject.GetComponent<MoveFast2>().bullet_power; // damage dont by bullet

			//calls particle effecct for shot bullet
			hit_particle_gen(Col.gameObject.transform);

			//If Enemy has a health_bar, reduce the health_bar
			if (Gobi_HealthBar != null) {
				if (Gobi_HealthReduse.transform.localScale.x > 0) {
					// The Gobi bar width is the remaining share of full width. With no_shots 10,
					// rem_shot 10 and power 2, rem_shot becomes 8 and the width becomes 2.6 * 8 /
					// 10 = 2.08.
					rem_shot = rem_shot - (int)Col.gameObject.GetComponent<MoveFast2>().bullet_power;
					scale_fac = orig_scale * rem_shot / no_shots ;
					Gobi_HealthReduse.transform.localScale = new Vector3 (scale_fac, Gobi_HealthReduse.transform.localScale.y, Gobi_HealthReduse.transform.localScale.z);
				}
			}

			//Reduce health if this is the last level
			if (Spawn_Enemy.last) {
				if (Health_Bar2 != null) {
					// When the Gobi bar exists, scale_fac was just overwritten above, so
					// Health_Bar2reduce shrinks by that width. Otherwise it shrinks by the per-hit
					// step set in Start.
					Health_Bar2reduce.transform.localScale -= new Vector3 (scale_fac, 0, 0);

					//Errror correction 
					if (Health_Bar2reduce.transform.localScale.x < 0) {
						// A negative x scale would mirror the bar, so it is replaced by a fixed
						// small vector.
						Health_Bar2reduce.transform.localScale = new Vector3 (-0.031f, 1.3f, 1f);
					}
				}
			}
			//disables the bullet on impact with an enemy
			Col.gameObject.SetActive (false);
		}
	
	}

	/// <summary>
	/// Activates the first free effect of the three in the pool at pos. If all three are still
	/// active, this hit shows no effect.
	/// </summary>
	public void hit_particle_gen(Transform pos)
	{
		for (int i = 0; i< 3; i++) {
			if(!hit_particle[i].activeInHierarchy)
			{
				hit_particle[i].transform.position = pos.position;
				hit_particle[i].SetActive(true);
				break;
			}
		}
	}


}
