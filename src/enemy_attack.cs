/*
 * Applies an enemy's melee damage to the player and picks that damage per enemy type from the
 * shared Enemy_Powers object. Awake and OnEnable look up the base damage from the root object's
 * name and the world, and Start adds a level bonus. Attack subtracts the total from
 * Ray_cast.health, raises hitAttack2 and sets blood and attack flags on other components. The
 * static gen_hit and hit gate the hit particle for all instances at once, and OnEnable resets
 * gen_hit whenever any enemy is enabled.
 */
using System;
using UnityEngine;

public class enemy_attack : MonoBehaviour
{
	public delegate void en_attack();
	/// <summary>
	/// Raised after each hit that lowers Ray_cast.health; it is static, so subscribers hear hits
	/// from every enemy.
	/// </summary>
	public static event en_attack hitAttack2;

	public bool melee_attack;

	public bool blood_sp;

	public Follow en_AI;

	public float time;

	public static int gen_hit;
    public static int hit;

	public float health_red_W3;

	public float hlth_red;

	public float health_red;

	public GameObject ZombiePlayer;

	public GameObject hit_particle;

	public static bool Enemy_hit_sound;

	public static bool blood_splats;

	public Particles_PlaceHolder particles;

	public Bullet_Pool bullet_pool;

	public Blood_Splatter bl_spl;

	public Enemy_Powers en_Powers;

	public Area_coll area_coll;

	public bool near;

	public void Awake()
	{
		en_Powers = GameObject.Find("Enemy_Powers").GetComponent<Enemy_Powers>();
		if (PlayerPrefs.GetInt("World") != 3)
		{
			// (S)Mushroom2 also matches here, so the next test overrides it with M_Mush_Damage.
			if (base.transform.root.gameObject.name == "(M)Mushroom" || base.transform.root.gameObject.name == "(M)Mushroom(Clone)" || base.transform.root.gameObject.name == "(S)Mushroom" || base.transform.root.gameObject.name == "(S)Mushroom(Clone)" || base.transform.root.gameObject.name == "(S)Mushroom2")
			{
				health_red = en_Powers.smush_Damage;
			}
			if (base.transform.root.gameObject.name == "(S)Mushroom2")
			{
				health_red = en_Powers.M_Mush_Damage;
			}
			if (base.transform.root.gameObject.name == "onion" || base.transform.root.gameObject.name == "onion(Clone)")
			{
				health_red = en_Powers.onion_Damage;
			}
			// This tests this object's own name, not the root's. On level 21 the bonus is 5, plus
			// 2 more from Start, so 7 is added to every hit.
			if (base.gameObject.name == "(S)Mushroom(Clone)")
			{
				switch (PlayerPrefs.GetInt("level"))
				{
				case 18:
					hlth_red += 3f;
					break;
				case 19:
					hlth_red += 3f;
					break;
				case 21:
					hlth_red += 5f;
					break;
				}
			}
		}
		ZombiePlayer = GameObject.FindGameObjectWithTag("zombiePlayer");
		particles = GameObject.Find("Particle_PlaceHolder1").GetComponent<Particles_PlaceHolder>();
		bullet_pool = GameObject.Find("GunCube3").GetComponent<Bullet_Pool>();
		bl_spl = GameObject.Find("Blood_Splatterz").GetComponent<Blood_Splatter>();
	}

	private void Start()
	{
		if (PlayerPrefs.GetInt("World") == 3)
		{
			area_coll = GameObject.Find("Area_Decider").GetComponent<Area_coll>();
		}
		if (PlayerPrefs.GetInt("World") != 3 && PlayerPrefs.GetInt("level") >= 11)
		{
			// The level bonus is kept in hlth_red, which OnEnable does not reset, so pooled
			// enemies keep it; Attack adds it to health_red.
			hlth_red += 2f;
		}
		melee_attack = false;
		en_AI = base.gameObject.transform.root.GetComponent<Follow>();
	}

	/// <summary>
	/// Runs after Awake and before Start, and again each time a pooled enemy is re-enabled, so
	/// these values override Awake's for clone names.
	/// </summary>
	private void OnEnable()
	{
		gen_hit = 2;
		near = false;
		if (PlayerPrefs.GetInt("World") != 3)
		{
			if (base.transform.root.gameObject.name == "(S)Mushroom(Clone)" || base.transform.root.gameObject.name == "(M)Mushroom(Clone)")
			{
				health_red = en_Powers.smush_Damage;
			}
			if (base.transform.root.gameObject.name == "(S)Mushroom2")
			{
				health_red = en_Powers.M_Mush_Damage;
			}
			if (base.transform.root.gameObject.name == "onion" || base.transform.root.gameObject.name == "onion(Clone)")
			{
				health_red = en_Powers.onion_Damage;
			}
		}
		if (PlayerPrefs.GetInt("World") == 3)
		{
			if (base.transform.root.gameObject.name == "(S)Mushroom(Clone)" || base.transform.root.gameObject.name == "(M)Mushroom(Clone)")
			{
				health_red = en_Powers.smush_Damage1;
			}
			if (base.transform.root.gameObject.name == "onion" || base.transform.root.gameObject.name == "onion(Clone)")
			{
				health_red = en_Powers.onion_Damage1;
			}
		}
	}

	private void Update()
	{
	}

	public void Attack()
	{
		if (!Ray_cast.tutorial && near)
		{
			Enemy_hit_sound = true;
			if (Ray_cast.world != 3)
			{
				// Outside world 3, levels 18 and 19 deal no damage, though the sound flag and the
				// particle still fire.
				if (Ray_cast.levell != 18 && Ray_cast.levell != 19)
				{
					blood_sp = true;
					// Example: health_red 10 and hlth_red 2 remove 12 health; world 3 uses
					// health_red alone.
					Ray_cast.health -= health_red + hlth_red;
					if (hitAttack2 != null) hitAttack2();
					if (!bl_spl.blood_sp)
					{
						bl_spl.blood_sp = true;
					}
					if (!active_check.En_Attack)
					{
						active_check.En_Attack = true;
					}
				}
			}
			else
			{
				blood_sp = true;
				Ray_cast.health -= health_red;
				if (hitAttack2 != null) hitAttack2();
				if (!bl_spl.blood_sp)
				{
					bl_spl.blood_sp = true;
				}
				if (!active_check.En_Attack)
				{
					active_check.En_Attack = true;
				}
			}
			if (!Ray_cast.dead && !DemoDualStickShooterCharaCS.start_walk)
			{
				bullet_pool.startDU_timer = false;
			}
		}
		// Checked even when the enemy is not near, so the particle can spawn without a hit.
		if (hit < gen_hit)
		{
			UnityEngine.Object.Instantiate(hit_particle, base.transform.position, base.transform.rotation);
		}
	}

	private void OnTriggerEnter(Collider coll)
	{
		if (coll.gameObject.tag == "Robot")
		{
			Robo_Walk.robo_health -= 5f;
			// The health bar assumes a maximum of 200: 200 minus 5 gives a fill of 0.975.
			gamePlayGui_Script.instance.RoboHealthSprite.fillAmount = Robo_Walk.robo_health / 200f;
		}
	}

	private void OnTriggerExit(Collider col)
	{
		if (col.tag == "Player")
		{
		}
	}
}
