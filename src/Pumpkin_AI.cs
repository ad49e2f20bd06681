/*
 * Controls a pumpkin enemy that chases a target with a NavMeshAgent and removes itself when its
 * animator reaches the Death state. Update runs only while PauseScr.z_time is 1 and
 * Ray_cast.health is above zero; in other cases it disables the animator. In that loop it re-aims
 * the agent, keeps the collider and speed off during the Intro state, and sets the Walk or Attack
 * animator bool from the remaining distance. death then spawns a particle, lowers the enemy
 * counters, subtracts pumpkin_Damage from the shared health, plays a sound and deactivates the
 * object.
 */
using UnityEngine;

public class Pumpkin_AI : MonoBehaviour {
	
	public GameObject Player, Target, selfDeath_particle;
	
	public Animator enemy_Animator;
	
	public NavMeshAgent enemy_nav_agent;
	public bool once_dest, walk, attack;
	public float init_speed;
	
	public float rem_dist; 
	public Spawn_Enemy spwn_en;
	
	public GameObject Robo;
	public Transform target_lookat;
	
	public Survival_Waves survival_waves;
	
	
	public float y, Power;
	
	public Enemy_Powers en_Powers;
	
	public Blood_Splatter bl_spl;
	
	void Awake()
	{
		// The collider stays off from the first frame until Update sees the animator leave the
		// Intro state.
		gameObject.GetComponent<Collider>().enabled = false;
	}

	// Use this for initialization
	void Start () {
		selfDeath_particle=(GameObject)Resources.Load("pumpkin_self_Death");
		en_Powers=GameObject.Find("Enemy_Powers").GetComponent<Enemy_Powers>();
		enemy_Animator = gameObject.GetComponent<Animator>();
		Player=GameObject.FindGameObjectWithTag("Player");
		enemy_nav_agent = gameObject.GetComponent<NavMeshAgent>();
		
		spwn_en=GameObject.Find("_Spawn_Enemies").GetComponent<Spawn_Enemy>();
		init_speed=en_Powers.pumpkin_speed;
		bl_spl=GameObject.Find("Blood_Splatterz").GetComponent<Blood_Splatter>();
		// Speed is held at zero here, and init_speed is applied only once the Intro state has
		// ended.
		enemy_nav_agent.speed=0f;
		if(PlayerPrefs.GetInt("World") == 3)
		{
			survival_waves=GameObject.Find ("Survival_Waves").GetComponent<Survival_Waves>();
		}
		enemy_nav_agent.SetDestination(Player.transform.position);
		if(PlayerPrefs.GetInt("World")!=3)
		{
			// Outside world 3, levels 18 and 19 chase the object named robo; every other case
			// chases the player.
			if(PlayerPrefs.GetInt("level") == 18 || PlayerPrefs.GetInt("level") == 19)
			{
				Robo=GameObject.Find ("robo");
				Target=Robo;
				target_lookat=Robo.transform;
			}
			else
			{
				Target=Player;
				target_lookat=Player.transform;
			}
		}
		else
		{
			Target=Player;
			target_lookat=Player.transform;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(PauseScr.z_time ==1f)
		{
		if(Ray_cast.health > 0f)
		{
			if(enemy_Animator.enabled!=true)
				enemy_Animator.enabled=true;	
			
			rem_dist=enemy_nav_agent.remainingDistance;
			enemy_nav_agent.SetDestination(Target.transform.position);
			if(enemy_Animator.GetCurrentAnimatorStateInfo(0).IsName("Intro") != true)//if not running intro
			{
				GetComponent<Collider>().enabled = true;	
				enemy_nav_agent.enabled=true;
				enemy_nav_agent.speed=init_speed;
			}	
			
			if(enemy_Animator.GetCurrentAnimatorStateInfo(0).IsName("Death") == true)
			{
				death();
			}
			
			// A disabled agent, or one within stopping distance, takes the Attack branch.
			if(enemy_nav_agent.enabled == true && enemy_nav_agent.remainingDistance > enemy_nav_agent.stoppingDistance)
			{
				walk=true;
				attack=false;
				enemy_Animator.SetBool("Reaction",false);
				enemy_Animator.SetBool("Death",false);
				enemy_Animator.SetBool("Attack",false);
				enemy_Animator.SetBool("Walk",true);
			}
			else
			{
				walk=false;
				attack=true;
				enemy_Animator.SetBool("Reaction",false);
				enemy_Animator.SetBool("Death",false);
				enemy_Animator.SetBool("Walk",false);
				enemy_Animator.SetBool("Attack",true);	
			}
		}
		else{
			enemy_Animator.enabled=false;
		}
	}
		else{
			enemy_Animator.enabled=false;
		}
}
	
	public void death()
	{
		// When pl_count equals pl_num - 1, the last flags on both Spawn_Enemy and its instance are
		// cleared.
		if(spwn_en.enemySpawn.pl_count == spwn_en.enemySpawn.pl_num-1)
		{
			Spawn_Enemy.last=false;
			spwn_en.last_enter=false;
		}
		// The particle spawns at the pumpkin's position, raised by y.
		Instantiate(selfDeath_particle, new Vector3(transform.position.x,transform.position.y+y,transform.position.z), Quaternion.identity);
		
		// World 3 counts enemies on Survival_Waves; every other world counts them on Spawn_Enemy.
		if(Ray_cast.world!=3)
		{
			spwn_en.enemy_num--;
			spwn_en.one=true;
		}
		else if(Ray_cast.world==3)
		{
			survival_waves.enemy_num--;
		}
		spwn_en.enemySpawn.pl1_count--;
		spwn_en.enemySpawn.pl_count--;
		Ray_cast.health-=en_Powers.pumpkin_Damage;
		GetComponent<enemy_sounds>().enemyBlastSound.GetComponent<AudioSource>().Play();
		enemy_nav_agent.enabled=false;
		if(!bl_spl.blood_sp)
			bl_spl.blood_sp=true;
		if(!active_check.En_Attack)
			active_check.En_Attack=true;
		// The object is deactivated rather than destroyed, so its Update stops and death is not
		// reached again.
		gameObject.SetActive(false);
	}
}
