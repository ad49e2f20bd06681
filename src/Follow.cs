using UnityEngine;

/// <summary>
/// Carried by every enemy. While enabled it keeps the NavMeshAgent heading for the enemy's target:
/// the player, or the robot on the escort levels 18 and 19 outside survival. Setting die (by
/// Enemy_HealthCount once the death animation has run, or by a Nitro_Cyl blast) takes the enemy off
/// the field: it drops its loot, outside survival it is counted as a kill for the level, then the
/// enemy is deactivated, which frees it for its pool.
/// </summary>
public class Follow : MonoBehaviour {

	/// <summary>
	/// Kills added to the target of each survival wave after the twentieth (Survival_Waves.Wave_Inc),
	/// the same step as the waves before it.
	/// </summary>
	public static int EnemyWaveCount = 5;

	public NavMeshAgent agent;
	public GameObject Player;
	public GameObject Target;
	public Ray_cast ray_scr;
	public Spawn_Enemy spwn_en;

	public bool die;
	public bool pump_die;
	public bool start_rot;

	void Awake () {
		agent = gameObject.GetComponent<NavMeshAgent> ();
	}

	// Pooled enemies are re-enabled rather than rebuilt, so every use starts alive and standing.
	void OnEnable () {
		die = false;
		pump_die = false;
		start_rot = false;
	}

	void Start () {
		Player = GameObject.FindGameObjectWithTag ("Player");
		ray_scr = Player.GetComponent<Ray_cast> ();

		if (PlayerPrefs.GetInt ("World") != 3) {
			spwn_en = GameObject.Find ("_Spawn_Enemies").GetComponent<Spawn_Enemy> ();
			if (PlayerPrefs.GetInt ("level") == 18 || PlayerPrefs.GetInt ("level") == 19) {
				Target = GameObject.Find ("robo");
			} else {
				Target = Player;
			}
		} else {
			Target = Player;
		}
	}

	void Update () {
		if (die) {
			Die ();
			return;
		}

		// No chase while paused, once the player is dead, or after a pumpkin has burst.
		if (PauseScr.z_time != 1f || Ray_cast.health <= 0f || pump_die) {
			return;
		}

		if (agent.enabled && Target != null) {
			agent.SetDestination (Target.transform.position);
			// The *_AI scripts hold the agent's speed at 0 through the intro; once it has a speed the
			// enemy is on the move (rot_follow starts its effect then).
			if (agent.speed > 0f) {
				start_rot = true;
			}
		}
	}

	void Die () {
		die = false;

		// A kill (not a pumpkin's own burst) plays the HUD's kill animation and drops loot from
		// the pool: a coin, or a money bag for the big mushroom.
		if (!pump_die) {
			Kill_Manager.kill_Anim = true;
			if (Bag_Coin_Pool.instance != null) {
				if (gameObject.name == "(B)Mushroom(Clone)" || gameObject.name == "(B)Mushroom") {
					Bag_Coin_Pool.instance.bag_spawn (transform.position);
				} else {
					Bag_Coin_Pool.instance.coin_spawn (transform.position);
				}
			}
		}

		// Survival counts its kills in Enemy_HealthCount, and a pumpkin that burst on its own
		// (Pumpkin_AI.death) is not a kill.
		if (Ray_cast.world != 3 && !pump_die) {
			ray_scr.kills++;
			Ray_cast.kills_count = (int)ray_scr.kills;
			// One less enemy on screen, so Spawn_Enemy may release the next one.
			spwn_en.enemy_num--;

			if (Ray_cast.levell == 10 || Ray_cast.levell == 20 || Ray_cast.levell == 30) {
				// The big mushroom is the boss of these levels; killing all of them wins the level.
				if (gameObject.name == "(B)Mushroom(Clone)" || gameObject.name == "(B)Mushroom") {
					Spawn_Enemy.big_en_count++;
					if (Spawn_Enemy.big_en_count >= Spawn_Enemy.big_en_num) {
						Ray_cast.won_level = true;
					}
				}
				gamePlayGui_Script.instance.kills_count_lable.text = "" + Spawn_Enemy.big_en_count + "/" + Spawn_Enemy.big_en_num;
			} else if (Ray_cast.levell == 18 || Ray_cast.levell == 19) {
				gamePlayGui_Script.instance.kills_count_lable.text = "" + Ray_cast.kills_count;
			} else if (Ray_cast.levell != 12 && Ray_cast.levell != 23 && Ray_cast.levell != 29) {
				// Hub levels show hubs destroyed instead of kills.
				gamePlayGui_Script.instance.kills_count_lable.text = "" + Ray_cast.kills_count + "/" + Spawn_Enemy.Total_en_count;
			}
		}

		gameObject.SetActive (false);
	}
}
