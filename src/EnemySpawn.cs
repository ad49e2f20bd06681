/*
 * Spawns enemy prefabs at this object's position on a timer, with the enemy types and per-type
 * quotas chosen by the current world (1 or 2) and level (1–10). Start picks up to four prefabs
 * into Plant1–Plant4, writes each type's quota and the total onto the Enemy_spwn_point held in
 * enemySpawn, sets the spawn interval gen_time from this object's tag, and shows the total in the
 * ToBe_Killed label as "/N". Update then, while PauseScr.z_time is 1, counts timer up to gen_time
 * and, on each tick, rolls a random type and instantiates it when that type's count on enemySpawn
 * is below its quota. Because the counts live on enemySpawn and not here, every spawner that
 * references the same Enemy_spwn_point draws from one set of quotas. World 1 selects its level
 * through the worldNlevel statics, and World 2 mostly through PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemySpawn : MonoBehaviour {
	public List<GameObject> triggers;
	public int world;
	public int level;
	public Level_Design lvl_des;
	/// <summary>
	/// Holds the per-type quotas (pl1_num to pl4_num, plus the total pl_num) written in Start and
	/// the per-type counts (pl1_count to pl4_count) incremented after each spawn. Every quota check
	/// in Update reads this object, so spawners pointing at the same one share a single budget.
	/// Start writes only the quotas and does not zero the counts.
	/// </summary>
	public Enemy_spwn_point enemySpawn;
	public level1 lvl1;
	public GameObject Player;
	/// <summary>
	/// Prefabs for enemy types 1 to 4 of the current level. Start fills only as many as the level
	/// uses, and each level's Update branch rolls only over the types that Start set for it.
	/// </summary>
	public GameObject Plant1,Plant2,Plant3,Plant4;
	/// <summary>
	/// Inspector-assigned prefabs. Of these, only heli, deadly_l, M_mushroom and tomato are read,
	/// as the four types of World 1 level 10.
	/// </summary>
	public GameObject heli,deadly_l,B_mushroom,M_mushroom,tomato,creep_pl,S_mushroom,tree,onion,pumpkin,bellflower,necro,crazy_j;
	/// <summary>
	/// timer counts up to gen_time between spawn ticks and is zeroed on each tick. timer_sec is a
	/// second clock, read only by World 2 level 2 to release Plant2 every 10 seconds.
	/// </summary>
	public float timer,timer_sec,gen_time;
	public float dist;
	public float dist1 = 20f;
	public float time_pause;
	/// <summary>
	/// Set in Start to 7.5 for World 1 level 1 and to 5 for levels 2 to 4. Every other level keeps
	/// its inspector value.
	/// </summary>
	public float lerps_pause;
	public bool stop_time;
	public bool lerp_pause;
	public bool start_spawn;
	public int enemy_num;
	public int get_rand;
	/// <summary>
	/// Roll of 1 to 3, used only in World 1 level 1 to decide which of the spawners named E1, E2
	/// and E3 fires on a tick.
	/// </summary>
	public int rand_spawn;
	public int min_limit;
	public int max_limit = 10;
	public int creep_count;
	public int rand_speed;
	/// <summary>
	/// Picks the enemy type on a spawn tick. Each branch passes the level's type count plus one as
	/// the upper bound, because Random.Range with ints excludes its maximum.
	/// </summary>
	public int rand_gen;
	/// <summary>
	/// Shows "/" followed by the level's total quota. It is found by name in Awake for World 1 and
	/// again in Start for both worlds.
	/// </summary>
	public UILabel to_be_killed;
	public GameObject lerp_cam;
	public string cj,creep,dl;
	/// <summary>
	/// Awake runs before Start. For World 1 it caches the kill label, the world and level from
	/// PlayerPrefs and the player, and zeroes enemy_num. start_spawn is set true here only for
	/// World 1 level 5, but Start later sets it back to false.
	/// </summary>
	void Awake () {
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 5) {
			start_spawn = true;
		} else {
			start_spawn = false;
		}
		lerp_pause = false;
	if (PlayerPrefs.GetInt ("World") == 1) {
			// GameObject.Find returns null when no active object is named ToBe_Killed, and
			// GetComponent on that null throws. World 1 scenes therefore need that label present
			// and active when Awake runs.
			to_be_killed = GameObject.Find ("ToBe_Killed").GetComponent<UILabel> ();
			stop_time = false;
			world = PlayerPrefs.GetInt ("World");
			level = PlayerPrefs.GetInt ("level");
			Player = GameObject.FindGameObjectWithTag ("Player");
			enemy_num = 0;
		}
	}
	/// <summary>
	/// Sets up the level: picks the prefabs, copies the quotas onto enemySpawn, writes the kill
	/// label and sets gen_time from this object's tag. The World 1 branch is entered on the static
	/// worldNlevel.world, while its inner level checks read PlayerPrefs, so both sources must agree
	/// for any World 1 level to be set up.
	/// </summary>
	void Start () {
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 1) {
			lerps_pause = 7.5f;
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 2) {
			lerps_pause = 5f;
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 3) {
			lerps_pause = 5f;
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 4) {
			lerps_pause = 5f;
		}
		// Overrides whatever Awake set, so start_spawn and lerp_pause are false for every level
		// once Start has run.
		start_spawn = false;
		lerp_pause = false;
		if (worldNlevel.world == 1) {
			lerp_cam = GameObject.Find ("Lerp_Cam");
			to_be_killed = GameObject.Find ("ToBe_Killed").GetComponent<UILabel> ();
			stop_time = false;
			world = PlayerPrefs.GetInt ("World");
			level = PlayerPrefs.GetInt ("level");
			Player = GameObject.FindGameObjectWithTag ("Player");
		// Level data comes from static fields on Level_Design. Level 1 has one enemy type, so only
		// Plant1 and its quota are set.
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 1) {
			Plant1 = Level_Design.pl11;
			enemySpawn.pl_num = Level_Design.tot_en11;
			enemySpawn.pl1_num = Level_Design.totp1_11;
				// For example, a tot_en11 of 40 gives the text "/40".
				to_be_killed.text ="/"+  enemySpawn.pl_num;
				// gen_time depends on this spawner's tag. A spawner with none of these three tags
				// keeps its inspector gen_time; if that value is 0, timer >= gen_time holds on
				// every frame and a tick runs each frame.
				if (this.gameObject.tag == "EnemyTomato") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "Enemycreep") {
					gen_time = 5;
				}
				// Mushroom spawners get a 10-second interval only here and in World 2 level 1.
				// Every other level uses 5 for all three tags.
				if (this.gameObject.tag == "EnemyMushroom") {
					gen_time = 10;
				}
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 2) {
			Plant1 = Level_Design.pl21;
			Plant2 = Level_Design.pl22;
			// Two types. pl3_num and pl4_num keep whatever values they already had, but level 2's
			// Update branch rolls only types 1 and 2, so they are not read.
			enemySpawn.pl1_num = Level_Design.totp1_12;
			enemySpawn.pl2_num = Level_Design.totp2_12;
			enemySpawn.pl_num = Level_Design.tot_en12;
				to_be_killed.text ="/"+  enemySpawn.pl_num;
				if (this.gameObject.tag == "EnemyTomato") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "Enemycreep") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "EnemyMushroom") {
					gen_time = 5;
				}
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 3) {
			Plant1 = Level_Design.pl31;
			Plant2 = Level_Design.pl32;
			Plant3 = Level_Design.pl33;
			enemySpawn.pl1_num = Level_Design.totp1_13;
			enemySpawn.pl2_num = Level_Design.totp2_13;
			enemySpawn.pl3_num = Level_Design.totp3_13;
			enemySpawn.pl_num = Level_Design.tot_en13;
				to_be_killed.text ="/"+  enemySpawn.pl_num;
				if (this.gameObject.tag == "EnemyTomato") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "Enemycreep") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "EnemyMushroom") {
					gen_time = 5;
				}
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 4) {
			Plant1 = Level_Design.pl41;
			Plant2 = Level_Design.pl42;
			Plant3 = Level_Design.pl43;
			enemySpawn.pl1_num = Level_Design.totp1_14;
			enemySpawn.pl2_num = Level_Design.totp2_14;
			enemySpawn.pl3_num = Level_Design.totp3_14;
			enemySpawn.pl_num = Level_Design.tot_en14;
				to_be_killed.text ="/"+  enemySpawn.pl_num;
				if (this.gameObject.tag == "EnemyTomato") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "Enemycreep") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "EnemyMushroom") {
					gen_time = 5;
				}
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 5) {
			Plant1 = Level_Design.pl51;
			Plant2 = Level_Design.pl52;
			Plant3 = Level_Design.pl53;
			enemySpawn.pl1_num = Level_Design.totp1_15;
			enemySpawn.pl2_num = Level_Design.totp2_15;
			enemySpawn.pl3_num = Level_Design.totp3_15;
			enemySpawn.pl_num = Level_Design.tot_en15;
				to_be_killed.text ="/"+  enemySpawn.pl_num;
				if (this.gameObject.tag == "EnemyTomato") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "Enemycreep") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "EnemyMushroom") {
					gen_time = 5;
				}
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 6) {
			Plant1 = Level_Design.pl61;
			Plant2 = Level_Design.pl62;
			Plant3 = Level_Design.pl63;
			Plant4 = Level_Design.pl64;
			enemySpawn.pl1_num = Level_Design.totp1_16;
			enemySpawn.pl2_num = Level_Design.totp2_16;
			enemySpawn.pl3_num = Level_Design.totp3_16;
			enemySpawn.pl4_num = Level_Design.totp4_16;
			enemySpawn.pl_num = Level_Design.tot_en16;
				// Level 6 clears the label instead of showing a total. Its Update branch also
				// spawns without checking the quotas.
				to_be_killed.text = "";
				if (this.gameObject.tag == "EnemyTomato") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "Enemycreep") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "EnemyMushroom") {
					gen_time = 5;
				}
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 7) {
			Plant1 = Level_Design.pl71;
			Plant2 = Level_Design.pl72;
			Plant3 = Level_Design.pl73;
			Plant4 = Level_Design.pl74;
			enemySpawn.pl1_num = Level_Design.totp1_17;
			enemySpawn.pl2_num = Level_Design.totp2_17;
			enemySpawn.pl3_num = Level_Design.totp3_17;
			enemySpawn.pl4_num = Level_Design.totp4_17;
			enemySpawn.pl_num = Level_Design.tot_en17;
				to_be_killed.text ="/"+  enemySpawn.pl_num;
				if (this.gameObject.tag == "EnemyTomato") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "Enemycreep") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "EnemyMushroom") {
					gen_time = 5;
				}
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 8) {
			Plant1 = Level_Design.pl81;
			Plant2 = Level_Design.pl82;
			Plant3 = Level_Design.pl83;
			Plant4 = Level_Design.pl84;
			enemySpawn.pl1_num = Level_Design.totp1_18;
			enemySpawn.pl2_num = Level_Design.totp2_18;
			enemySpawn.pl3_num = Level_Design.totp3_18;
			enemySpawn.pl4_num = Level_Design.totp4_18;
			enemySpawn.pl_num = Level_Design.tot_en18;
				to_be_killed.text ="/"+  enemySpawn.pl_num;
				if (this.gameObject.tag == "EnemyTomato") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "Enemycreep") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "EnemyMushroom") {
					gen_time = 5;
				}
		}
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 9) {
			Plant1 = Level_Design.pl91;
			Plant2 = Level_Design.pl92;
			Plant3 = Level_Design.pl93;
			enemySpawn.pl1_num = Level_Design.totp1_19;
			enemySpawn.pl2_num = Level_Design.totp2_19;
			enemySpawn.pl3_num = Level_Design.totp3_19;
			enemySpawn.pl_num = Level_Design.tot_en19;
				to_be_killed.text ="/"+  enemySpawn.pl_num;
				if (this.gameObject.tag == "EnemyTomato") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "Enemycreep") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "EnemyMushroom") {
					gen_time = 5;
				}
		}
		// Level 10 uses the inspector prefabs instead of Level_Design, with fixed quotas: 4 types
		// × 25 = 100 in total.
		if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 10) {
			Plant1 = heli;
			Plant2 = deadly_l;
			Plant3 = M_mushroom;
			Plant4 = tomato;
			enemySpawn.pl1_num = 25;
			enemySpawn.pl2_num = 25;
			enemySpawn.pl3_num = 25;
			enemySpawn.pl4_num = 25;
			enemySpawn.pl_num = 100;
				to_be_killed.text ="/"+  enemySpawn.pl_num;
				if (this.gameObject.tag == "EnemyTomato") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "Enemycreep") {
					gen_time = 5;
				}
				if (this.gameObject.tag == "EnemyMushroom") {
					gen_time = 5;
				}
		}
			// Runs once for any World 1 level, after the per-level setup.
			enemy_num = 0;
		}
	// World 2 is selected through PlayerPrefs alone and loads its prefabs by name from a Resources
	// folder. Resources.Load returns null for a name it cannot find, and Instantiate with a null
	// prefab throws, so every name used below must exist under Resources.
	if (PlayerPrefs.GetInt ("World") == 2) {
							to_be_killed = GameObject.Find ("ToBe_Killed").GetComponent<UILabel> ();
							stop_time = false;
							world = PlayerPrefs.GetInt ("World");
							level = PlayerPrefs.GetInt ("level");
							Player = GameObject.FindGameObjectWithTag ("Player");
		if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 1) {
			// Single type, so the total pl_num equals pl1_num (40).
			Plant1 =(GameObject) Resources.Load ("(S)Mushroom");
			enemySpawn.pl_num = 40;
			enemySpawn.pl1_num = 40;
					to_be_killed.text ="/"+  enemySpawn.pl_num;
					if (this.gameObject.tag == "EnemyTomato") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "Enemycreep") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "EnemyMushroom") {
						gen_time = 10;
					}
		}
		if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 2) {
			Plant1 = (GameObject)Resources.Load ("(S)Mushroom");
			// The pumpkins get a quota of 10 out of the total 50. Update releases them on their
			// own 10-second clock, not through the shared gen_time tick.
			Plant2 = (GameObject)Resources.Load ("pumpkin");
			enemySpawn.pl1_num = 40;
			enemySpawn.pl2_num = 10;
			enemySpawn.pl_num = 50;
					to_be_killed.text ="/"+  enemySpawn.pl_num;
					if (this.gameObject.tag == "EnemyTomato") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "Enemycreep") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "EnemyMushroom") {
						gen_time = 5;
					}
		}
		if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 3) {
			Plant1 = (GameObject)Resources.Load ("necro");
			Plant2 = (GameObject)Resources.Load ("creep");
			Plant3 = (GameObject)Resources.Load ("(S)Mushroom");
			enemySpawn.pl1_num = 10;
			enemySpawn.pl2_num = 10;
			enemySpawn.pl3_num = 10;
			enemySpawn.pl_num = 30;
			to_be_killed.text ="/"+  enemySpawn.pl_num;
					if (this.gameObject.tag == "EnemyTomato") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "Enemycreep") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "EnemyMushroom") {
						gen_time = 5;
					}
		}
		if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 4) {
			Plant1 = (GameObject)Resources.Load ("pumpkin");
			// Each total is the sum of its type quotas, e.g. 10 + 10 + 10 = 30.
			Plant2 = (GameObject)Resources.Load ("dl");
			Plant3 = (GameObject)Resources.Load ("Tomato");
			enemySpawn.pl1_num = 10;
			enemySpawn.pl2_num = 10;
			enemySpawn.pl3_num = 10;
			enemySpawn.pl_num = 30;
					to_be_killed.text ="/"+  enemySpawn.pl_num;
					if (this.gameObject.tag == "EnemyTomato") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "Enemycreep") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "EnemyMushroom") {
						gen_time = 5;
					}
		}
		if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 5) {
			Plant1 = (GameObject)Resources.Load ("(M)Mushroom");
			Plant2 = (GameObject)Resources.Load ("dl");
			Plant3 = (GameObject)Resources.Load ("cj");
			enemySpawn.pl1_num = 10;
			enemySpawn.pl2_num = 10;
			enemySpawn.pl3_num = 10;
			enemySpawn.pl_num = 30;
					to_be_killed.text ="/"+  enemySpawn.pl_num;
					if (this.gameObject.tag == "EnemyTomato") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "Enemycreep") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "EnemyMushroom") {
						gen_time = 5;
					}
		}
		if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 6) {
			Plant1 = (GameObject)Resources.Load ("onion");
			Plant2 = (GameObject)Resources.Load ("dl");
			Plant3 = (GameObject)Resources.Load ("cj");
			Plant4 = (GameObject)Resources.Load ("creep");
			enemySpawn.pl1_num = 10;
			enemySpawn.pl2_num = 15;
			enemySpawn.pl3_num = 10;
			enemySpawn.pl4_num = 15;
			enemySpawn.pl_num = 50;
					to_be_killed.text ="/"+  enemySpawn.pl_num;
					if (this.gameObject.tag == "EnemyTomato") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "Enemycreep") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "EnemyMushroom") {
						gen_time = 5;
					}
		}
		if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 7) {
			Plant1 = (GameObject)Resources.Load ("heli");
			Plant2 = (GameObject)Resources.Load ("dl");
			Plant3 = (GameObject)Resources.Load ("(M)Mushroom");
			Plant4 = (GameObject)Resources.Load ("Tomato");
			enemySpawn.pl1_num = 10;
			enemySpawn.pl2_num = 15;
			enemySpawn.pl3_num = 10;
			enemySpawn.pl4_num = 15;
			enemySpawn.pl_num = 50;
					to_be_killed.text ="/"+  enemySpawn.pl_num;
					if (this.gameObject.tag == "EnemyTomato") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "Enemycreep") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "EnemyMushroom") {
						gen_time = 5;
					}
		}
		if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 8) {
			Plant1 = (GameObject)Resources.Load ("heli");
			Plant2 = (GameObject)Resources.Load ("onion");
			Plant3 = (GameObject)Resources.Load ("creep");
			Plant4 = (GameObject)Resources.Load ("(M)Mushroom");
			enemySpawn.pl1_num = 10;
			enemySpawn.pl2_num = 15;
			enemySpawn.pl3_num = 10;
			enemySpawn.pl4_num = 15;
			enemySpawn.pl_num = 50;
					to_be_killed.text ="/"+  enemySpawn.pl_num;
					if (this.gameObject.tag == "EnemyTomato") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "Enemycreep") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "EnemyMushroom") {
						gen_time = 5;
					}
		}
		if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 9) {
			Plant1 = (GameObject)Resources.Load ("cj");
			Plant2 = (GameObject)Resources.Load ("dl");
			Plant3 = (GameObject)Resources.Load ("heli");
			enemySpawn.pl1_num = 20;
			enemySpawn.pl2_num = 20;
			enemySpawn.pl3_num = 20;
			enemySpawn.pl_num = 60;
					to_be_killed.text ="/"+  enemySpawn.pl_num;
					if (this.gameObject.tag == "EnemyTomato") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "Enemycreep") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "EnemyMushroom") {
						gen_time = 5;
					}
		}
		if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 10) {
			Plant1 =(GameObject) Resources.Load ("heli");
			Plant2 = (GameObject)Resources.Load ("dl");
			Plant3 = (GameObject)Resources.Load ("(M)Mushroom");
			Plant4 = (GameObject)Resources.Load ("Tomato");
			enemySpawn.pl1_num = 10;
			enemySpawn.pl2_num = 15;
			enemySpawn.pl3_num = 10;
			enemySpawn.pl4_num = 15;
			enemySpawn.pl_num = 50;
					to_be_killed.text ="/"+  enemySpawn.pl_num;
					if (this.gameObject.tag == "EnemyTomato") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "Enemycreep") {
						gen_time = 5;
					}
					if (this.gameObject.tag == "EnemyMushroom") {
						gen_time = 5;
					}
				}
						// As in World 1, enemy_num is zeroed once after the per-level setup.
						enemy_num = 0;
		}
	}
		
	/// <summary>
	/// Nothing here runs unless PauseScr.z_time is 1, so a pause freezes both clocks. World 1
	/// branches advance timer only after Timer_Player.start_game turns true. World 2 advances both
	/// clocks from the first unpaused frame, and only its levels 1 and 2 wait for start_game before
	/// spawning.
	/// </summary>
	void Update (){
		if (PauseScr.z_time == 1) {
			if (PlayerPrefs.GetInt ("World") == 1) {
				timer_sec += Time.deltaTime;
				// The World 1 branches pick the level from the worldNlevel statics, while the
				// outer check above reads PlayerPrefs.
				if (worldNlevel.world == 1 && worldNlevel.level == 1) {
					if(Timer_Player.start_game){
				timer += Time.deltaTime;
				if (timer >= gen_time) {
						// The quota is checked before the roll. Once pl1_count reaches pl1_num, no
						// spawner rolls, but timer still resets below.
						if (enemySpawn.pl1_count < enemySpawn.pl1_num) {
						// Random.Range(1, 4) on ints yields 1, 2 or 3, and each spawner rolls on
						// its own, so one tick can fire anywhere from none to all three of E1, E2
						// and E3. For example, E1 rolling 1 and E3 rolling 3 spawns two, while E2
						// rolling 1 spawns nothing from E2. A spawner with any other name never
						// spawns in this level.
						rand_spawn = UnityEngine.Random.Range (1, 4);
						if (rand_spawn == 1 && this.gameObject.name == "E1") {
							Rigidbody rocketInstance = Instantiate (Plant1, new Vector3 (this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation) as Rigidbody;
							// This increment is what the quota check reads. Without it, the
							// spawners would keep producing past pl1_num.
							enemySpawn.pl1_count++;
						}
						if (rand_spawn == 2 && this.gameObject.name == "E2") {
							Rigidbody rocketInstance = Instantiate (Plant1, new Vector3 (this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation) as Rigidbody;
							enemySpawn.pl1_count++;
						}
						if (rand_spawn == 3 && this.gameObject.name == "E3") {
							Rigidbody rocketInstance = Instantiate (Plant1, new Vector3 (this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation) as Rigidbody;
							enemySpawn.pl1_count++;
						}
					}
					// Reset whether or not anything spawned, so the next chance comes gen_time
					// seconds later.
					timer = 0;
				}
				}
					}
				if (worldNlevel.world == 1 && worldNlevel.level == 2) {
					if(Timer_Player.start_game){
					timer += Time.deltaTime;
				// Rolled every frame, but only the roll on the tick frame counts. If the rolled
				// type is already at its quota, the tick spawns nothing and is still used up, so
				// spawning slows once one type runs out.
				rand_gen = UnityEngine.Random.Range (1, 3);
				if (timer >= gen_time) {
						if (rand_gen == 1) {
								if (enemySpawn.pl1_count < enemySpawn.pl1_num) {
										Rigidbody rocketInstance = Instantiate (Plant1, this.transform.position, this.transform.rotation) as Rigidbody;
										enemySpawn.pl1_count++;
								}
						} else if (rand_gen == 2) {
								if (enemySpawn.pl2_count < enemySpawn.pl2_num) {
										Rigidbody rocketInstance = Instantiate (Plant2, this.transform.position, this.transform.rotation) as Rigidbody;
										enemySpawn.pl2_count++;
								}
						}
					timer = 0;
				}
					}
			}
			// The three-type levels share one branch. rand_gen covers 1 to 3, and Plant3 is
			// limited by the pl3_num set in Start.
			if ((worldNlevel.world == 1 && worldNlevel.level == 3)||(worldNlevel.world == 1 && worldNlevel.level == 4)||(worldNlevel.world == 1 && worldNlevel.level == 5)||(worldNlevel.world == 1 && worldNlevel.level == 9)) {
				if(Timer_Player.start_game){
				timer += Time.deltaTime;
				rand_gen = UnityEngine.Random.Range (1, 4);
				if (timer >= gen_time) {
						if (rand_gen == 1) {
								if (enemySpawn.pl1_count < enemySpawn.pl1_num) {
										Rigidbody rocketInstance = Instantiate (Plant1, this.transform.position, this.transform.rotation) as Rigidbody;
										enemySpawn.pl1_count++;
								}
						} else if (rand_gen == 2) {
								if (enemySpawn.pl2_count < enemySpawn.pl2_num) {
										Rigidbody rocketInstance = Instantiate (Plant2, this.transform.position, this.transform.rotation) as Rigidbody;
										enemySpawn.pl2_count++;
								}
						} else if (rand_gen == 3) {
								if (enemySpawn.pl3_count < enemySpawn.pl3_num) {
										Rigidbody rocketInstance = Instantiate (Plant3, this.transform.position, this.transform.rotation) as Rigidbody;
										enemySpawn.pl3_count++;
								}
						}
					timer = 0;
				}
			}
		}
			
			// The four-type levels share one branch, with Range(1, 5) yielding 1 to 4. For
			// example, once pl1_num is reached, a roll of 1 spawns nothing on that tick.
			if ((worldNlevel.world == 1 && worldNlevel.level == 7)||(worldNlevel.world == 1 && worldNlevel.level == 8)||(worldNlevel.world == 1 && worldNlevel.level == 10)) {
					
								if (Timer_Player.start_game) {
										timer += Time.deltaTime;
										rand_gen = UnityEngine.Random.Range (1, 5);
										if (timer >= gen_time) {
												if (rand_gen == 1) {
														if (enemySpawn.pl1_count < enemySpawn.pl1_num) {
																Rigidbody rocketInstance = Instantiate (Plant1, this.transform.position, this.transform.rotation) as Rigidbody;
																enemySpawn.pl1_count++;
														}
												} else if (rand_gen == 2) {
														if (enemySpawn.pl2_count < enemySpawn.pl2_num) {
																Rigidbody rocketInstance = Instantiate (Plant2, this.transform.position, this.transform.rotation) as Rigidbody;	
																enemySpawn.pl2_count++;
														}
												} else if (rand_gen == 3) {
														if (enemySpawn.pl3_count < enemySpawn.pl3_num) {
																Rigidbody rocketInstance = Instantiate (Plant3, this.transform.position, this.transform.rotation) as Rigidbody;
																enemySpawn.pl3_count++;
														}
												} else if (rand_gen == 4) {
														if (enemySpawn.pl4_count < enemySpawn.pl4_num) {
																Rigidbody rocketInstance = Instantiate (Plant4, this.transform.position, this.transform.rotation) as Rigidbody;
																enemySpawn.pl4_count++;
														}
												}

												timer = 0;
										}

								}
								}
				// Level 6 has no quota checks. Every tick spawns one of the four types and
				// increments its count, so the counts can run past pl1_num to pl4_num, and
				// spawning continues for as long as this branch runs.
				if (worldNlevel.world == 1 && worldNlevel.level == 6) {
										if (Timer_Player.start_game) {
												timer += Time.deltaTime;
												rand_gen = UnityEngine.Random.Range (1, 5);
												if (timer >= gen_time) {
														if (rand_gen == 1) {
																Rigidbody rocketInstance = Instantiate (Plant1, this.transform.position, this.transform.rotation) as Rigidbody;
																enemySpawn.pl1_count++;		
														} else if (rand_gen == 2) {
																Rigidbody rocketInstance = Instantiate (Plant2, this.transform.position, this.transform.rotation) as Rigidbody;	
																enemySpawn.pl2_count++;
														} else if (rand_gen == 3) {
																Rigidbody rocketInstance = Instantiate (Plant3, this.transform.position, this.transform.rotation) as Rigidbody;
																enemySpawn.pl3_count++;
														} else if (rand_gen == 4) {
																Rigidbody rocketInstance = Instantiate (Plant4, this.transform.position, this.transform.rotation) as Rigidbody;
																enemySpawn.pl4_count++;
														}

														timer = 0;
												}

										}
								
						}
				}
		// World 2 re-rolls gen_time every frame as 2 or 3, because the int Range excludes 4,
		// replacing the tag-based value from Start. A tick fires on the first frame after 2
		// seconds whose roll is 2, or at 3 seconds at the latest.
		if (PlayerPrefs.GetInt ("World") == 2) {
						gen_time = UnityEngine.Random.Range (2, 4);
						// Both clocks run from the first unpaused frame, before start_game turns
						// true. In levels 1 and 2, a spawn can therefore come on the first frame
						// after start_game turns true.
						timer += Time.deltaTime;
						timer_sec += Time.deltaTime;

						if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 1) {
								if (Timer_Player.start_game) {
										if (timer >= gen_time) {
										if (enemySpawn.pl1_count < enemySpawn.pl1_num) {
										Rigidbody rocketInstance = Instantiate (Plant1, new Vector3 (this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation) as Rigidbody;
										enemySpawn.pl1_count++;
										}

										// Reset inside the tick, even when pl1_num has already
										// been reached.
										timer = 0;
								}
								}
						}
								
						if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 2) {
								if (Timer_Player.start_game) {
										rand_gen = UnityEngine.Random.Range (1, 3);
										if (timer >= gen_time) {

												// In this level only Plant1 runs on the gen_time
												// clock, and it is limited by pl1_num.
												timer = 0;
												if (enemySpawn.pl1_count < enemySpawn.pl1_num) {
														Rigidbody rocketInstance = Instantiate (Plant1, this.transform.position, this.transform.rotation) as Rigidbody;
														enemySpawn.pl1_count++;
												}
										}

										// Plant2 uses the separate timer_sec clock: once
										// Timer_Player.seconds is 40 or less, one spawns each time
										// timer_sec reaches 10, up to pl2_num. timer_sec has been
										// counting since the first unpaused frame, so the first
										// one can appear on the first frame where the seconds
										// condition holds.
										if (Timer_Player.seconds <= 40f && timer_sec >= 10f) {
												// Zeroed whenever the condition passes, even if the
												// quota is full, so the 10-second cadence keeps
												// running.
												timer_sec = 0;
												if (enemySpawn.pl2_count < enemySpawn.pl2_num) {
														Rigidbody rocketInstance = Instantiate (Plant2, this.transform.position, this.transform.rotation) as Rigidbody;
														enemySpawn.pl2_count++;
												}
										}
								}
						}
		// From level 3 on, World 2 branches do not wait for Timer_Player.start_game. This level
		// rolls three types, 1 to 3, with a quota check per type.
		if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 3) {
				rand_gen = UnityEngine.Random.Range (1, 4);
				if (timer >= gen_time) {
						if (rand_gen == 1) {
								if (enemySpawn.pl1_count < enemySpawn.pl1_num) {
										Rigidbody rocketInstance = Instantiate (Plant1, this.transform.position, this.transform.rotation) as Rigidbody;
										enemySpawn.pl1_count++;
								}
						} else if (rand_gen == 2) {
								if (enemySpawn.pl2_count < enemySpawn.pl2_num) {
										Rigidbody rocketInstance = Instantiate (Plant2, this.transform.position, this.transform.rotation) as Rigidbody;
										enemySpawn.pl2_count++;
								}
						} else if (rand_gen == 3) {
								if (enemySpawn.pl3_count < enemySpawn.pl3_num) {
										Rigidbody rocketInstance = Instantiate (Plant3, this.transform.position, this.transform.rotation) as Rigidbody;
										enemySpawn.pl3_count++;
								}
						}
						timer = 0;
				}
		}
		// Levels 4, 5 and 9 spawn without quota checks, so pl1_count to pl3_count can pass their
		// quotas and ticks keep spawning.
		if ((PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 4)||(PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 5)||(PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 9)) {
				rand_gen = UnityEngine.Random.Range (1, 4);
				if (timer >= gen_time) {
						if (rand_gen == 1) {
								Rigidbody rocketInstance = Instantiate (Plant1, this.transform.position, this.transform.rotation) as Rigidbody;
								enemySpawn.pl1_count++;
						} else if (rand_gen == 2) {
								Rigidbody rocketInstance = Instantiate (Plant2, this.transform.position, this.transform.rotation) as Rigidbody;
								enemySpawn.pl2_count++;
						} else if (rand_gen == 3) {
								Rigidbody rocketInstance = Instantiate (Plant3, this.transform.position, this.transform.rotation) as Rigidbody;
								enemySpawn.pl3_count++;
						}
						timer = 0;
				}

		}
		// Reads the world and level fields cached in Start from PlayerPrefs. The quota test sits
		// inside each condition, so a roll whose type is already full matches no branch, the tick
		// spawns nothing, and timer still resets.
		if ((world == 2 && level == 6)||(world == 2 && level == 7)||(world == 2 && level == 8)||(world == 2 && level == 10)) {
				rand_gen = UnityEngine.Random.Range (1, 5);
				if (timer >= gen_time) {
						if (rand_gen == 1 && enemySpawn.pl1_count < enemySpawn.pl1_num) {
								Rigidbody rocketInstance = Instantiate (Plant1, this.transform.position, this.transform.rotation) as Rigidbody;
								enemySpawn.pl1_count++;		
						} else if (rand_gen == 2 && enemySpawn.pl2_count < enemySpawn.pl2_num) {
								Rigidbody rocketInstance = Instantiate (Plant2, this.transform.position, this.transform.rotation) as Rigidbody;	
								enemySpawn.pl2_count++;
						} else if (rand_gen == 3 && enemySpawn.pl3_count < enemySpawn.pl3_num) {
								Rigidbody rocketInstance = Instantiate (Plant3, this.transform.position, this.transform.rotation) as Rigidbody;
								enemySpawn.pl3_count++;
						} else if (rand_gen == 4 && enemySpawn.pl4_count < enemySpawn.pl4_num) {
								Rigidbody rocketInstance = Instantiate (Plant4, this.transform.position, this.transform.rotation) as Rigidbody;
								enemySpawn.pl4_count++;
						}
						timer = 0;
				}

		}

		}
	}
}
}
