/*
 * Drives one corn enemy that chases and faces a target, switches its Animator between walk and
 * attack, and fires pooled bullets from its mouth. Awake gathers the shared scene objects and
 * builds a pool of three bullets, and Start and OnEnable use those references to choose the target
 * and the chase speed. Update holds the agent at zero speed until the "Intro" animator state ends.
 * After that it sets the agent to that speed and picks walk or attack by remaining path distance.
 * Corn_Bullet reuses the pool and creates no new bullets.
 */
using UnityEngine;
using System.Collections.Generic;

public class Corn_AI : MonoBehaviour {
   
    public NavMeshAgent enemy_nav_agent;
    public GameObject Player;
    public GameObject Target;
    public Animator enemy_Animator;

	/// <summary>
	/// Flags mirrored into public state each frame by Update: walk is true while the agent is
	/// farther than its stopping distance, and attack is true otherwise.
	/// </summary>
	public bool once_dest;
	public bool walk;
	public bool attack;
    public float init_speed;
	public float rem_dist;
	public GameObject Robo;

	public GameObject cornBullet;
    public Transform target_lookat;
    public Transform CORN_mouth;
    public Enemy_Powers en_Powers;
   
    public Area_coll areacoll;
    public Particles_PlaceHolder particles;
    public List<GameObject> enemy_bullets;
    void Awake()
    {
        // The collider stays off until Update sees the Animator leave the "Intro" state.
        this.gameObject.GetComponent<Collider>().enabled = false;
        if (PlayerPrefs.GetInt("World") == 3)
        {
            // Only world 3 looks up the area decider, so areacoll stays unassigned elsewhere, and
            // only the world 3 branches read wavecount.
            areacoll = GameObject.Find("Area_Decider").GetComponent<Area_coll>();
        }
        particles = GameObject.Find("Particle_PlaceHolder1").GetComponent<Particles_PlaceHolder>();
        cornBullet = particles.corn_bullet;
        // Pre-spawns exactly three inactive bullets at the enemy's pose. Corn_Bullet only ever
        // indexes 0 to 2 of this list, so this count and that loop must stay equal.
        for (int i = 0; i < 3; i++)
        {
            GameObject newBul = Instantiate(cornBullet, transform.position, transform.rotation) as GameObject;
            newBul.SetActive(false);
            enemy_bullets.Add(newBul);
        }
        en_Powers = GameObject.Find("Enemy_Powers").GetComponent<Enemy_Powers>();
        enemy_Animator = this.gameObject.GetComponent<Animator>();
        Player = GameObject.FindGameObjectWithTag("Player");
        enemy_nav_agent = this.gameObject.GetComponent<NavMeshAgent>();
        init_speed = en_Powers.corn_Speed;
        // Speed starts at zero so the enemy stays still during its intro. init_speed is only
        // applied later in Update.
        enemy_nav_agent.speed = 0f;
    }

	void Start(){
        CORN_mouth = transform.FindChild("corn_Mouth_pos");
        enemy_nav_agent.SetDestination(Player.transform.position);
		// Outside world 3, levels 18 and 19 make the enemy chase and face the object named "robo"
		// instead of the player. All other cases use the player.
		if (PlayerPrefs.GetInt("World") != 3) {
			if ((PlayerPrefs.GetInt ("level") == 18 || PlayerPrefs.GetInt ("level") == 19)) {
				Robo = GameObject.Find ("robo");
				Target = Robo;
                target_lookat = Robo.transform;
            } else {
				Target = Player;
                target_lookat = Player.transform;
            }
		}else{
			Target =Player;
            target_lookat = Player.transform;
		}
        if (PlayerPrefs.GetInt("World") != 3)
        {
            if (PlayerPrefs.GetInt("level") == 23)
            {
                // Level 23 adds 2 to the configured corn speed, so a corn_Speed of 3 gives 5.
                init_speed = en_Powers.corn_Speed + 2f;
            }
            else
            {
                init_speed = en_Powers.corn_Speed;
            }
            enemy_nav_agent.speed = 0;
        }
        else
        {
            // Waves 11 to 15 give 3.5f and 16 upward give 4f.
            if (areacoll.wavecount > 10 && areacoll.wavecount <= 15)
            {
                init_speed = 3.5f;
            }
            else if (areacoll.wavecount > 15)
            {
                init_speed = 4f;
            }
            else
            {
                init_speed = 3f;
            }
            enemy_nav_agent.speed = 0;
        }
       
	}
    /// <summary>
    /// Repeats Start's target and speed choice so a pooled enemy that is reactivated picks them up
    /// again. Unity runs OnEnable after Awake and before Start on first activation, so this relies
    /// on the references Awake filled in. This copy checks Ray_cast.levell for level 23 rather than
    /// the saved "level" preference.
    /// </summary>
    void OnEnable()
    {
        if (PlayerPrefs.GetInt("World") != 3)
        {
            if ((PlayerPrefs.GetInt("level") == 18 || PlayerPrefs.GetInt("level") == 19))
            {
                Robo = GameObject.Find("robo");
                Target = Robo;
                target_lookat = Robo.transform;
            }
            else
            {
                Target = Player;
                target_lookat = Player.transform;
            }
        }
        else
        {
            Target = Player;
            target_lookat = Player.transform;
        }
        if (PlayerPrefs.GetInt("World") != 3)
        {
            if (Ray_cast.levell == 23)
            {
                init_speed = en_Powers.corn_Speed + 2f;
            }
            else
            {
                init_speed = en_Powers.corn_Speed;
            }
            enemy_nav_agent.speed = 0;
        }
        else
        {
            if (areacoll.wavecount > 10 && areacoll.wavecount <= 15)
            {
                init_speed = 3.5f;
            }
            else if (areacoll.wavecount > 15)
            {
                init_speed = 4f;
            }
            else
            {
                init_speed = 3f;
            }
            enemy_nav_agent.speed = 0;
        }
    }

	void Update () {

		// Any z_time other than 1 takes the else branch, which switches the Animator off and
		// freezes the animation. The agent's destination and speed are not touched in that branch.
		if (PauseScr.z_time == 1) {
            transform.LookAt(target_lookat);
			if(this.enemy_Animator.enabled==false){
				enemy_Animator.enabled = true;
			}
			// Reads the distance before SetDestination, so rem_dist reflects the path from the
			// previous frame.
			this.rem_dist = enemy_nav_agent.remainingDistance;
			this.enemy_nav_agent.SetDestination (Target.transform.position);
			// The collider and movement speed stay off while layer 0 plays "Intro". They are
			// switched on every frame after that state ends.
			if (!this.enemy_Animator.GetCurrentAnimatorStateInfo (0).IsName ("Intro")) {
				this.gameObject.GetComponent<Collider> ().enabled = true;
				this.enemy_nav_agent.speed = this.init_speed;
			}
            // With a remaining distance of 3 and a stopping distance of 2, the enemy walks. At 2
            // or less it attacks. The other animator bools are cleared so only one of Walk or
            // Attack is set.
            if (enemy_nav_agent.remainingDistance > enemy_nav_agent.stoppingDistance)
            {
                if (Ray_cast.levell >= 16)
                {
                    enemy_Animator.speed = 1.3f;
                }
                else
                {
                    this.enemy_Animator.speed = 1f;
                }
                this.walk = true;
                this.attack = false;
                this.enemy_Animator.SetBool("Reaction", false);
                this.enemy_Animator.SetBool("Death", false);
                this.enemy_Animator.SetBool("Attack", false);
                this.enemy_Animator.SetBool("Walk", true);
            }
            else
            {
                if (Ray_cast.levell >= 16)
                {
                    // From level 16 up, the attack animation plays at 1.3 times speed, and at 1.6
                    // times speed on levels 23 and 28.
                    if (Ray_cast.levell == 23 || Ray_cast.levell == 28)
                    {
                        this.enemy_Animator.speed = 1.6f;
                    }
                    else
                    {
                        this.enemy_Animator.speed = 1.3f;
                    }

                }
                else
                {
                    enemy_Animator.speed = 1f;
                }
                this.walk = false;
                this.attack = true;
                this.enemy_Animator.SetBool("Reaction", false);
                this.enemy_Animator.SetBool("Death", false);
                this.enemy_Animator.SetBool("Walk", false);
                this.enemy_Animator.SetBool("Attack", true);
            }
		} else {
			this.enemy_Animator.enabled = false;
		}
        
		
	}
    /// <summary>
    /// Takes the first of the three pooled bullets that is inactive, moves it to the mouth's
    /// position and rotation, and activates it. If all three are active, nothing fires. CORN_mouth
    /// must have been found in Start.
    /// </summary>
    public void Corn_Bullet()
    {
        for (int i = 0; i < 3; i++)
        {
            if (!enemy_bullets[i].activeInHierarchy)
            {
                enemy_bullets[i].transform.position = CORN_mouth.position;
                enemy_bullets[i].transform.rotation = CORN_mouth.rotation;
                enemy_bullets[i].SetActive(true);
                break;
            }
        }
    }

}
