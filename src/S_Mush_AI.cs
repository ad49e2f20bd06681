/*
 * Drives a mushroom enemy with a NavMeshAgent, walking it toward its target and switching between
 * walk and attack animations by the remaining path distance. Awake disables the collider, sets the
 * agent speed to 0 and keeps the intended speed in init_speed, and OnEnable then picks init_speed
 * again by world and object name, since it runs after Awake. Update runs only while
 * PauseScr.z_time is 1. It keeps re-aiming the agent, restores speed and collider once the
 * animator leaves its Intro state, and for the spawn-jump variant waits for the jump animator to
 * reach "End". It tells enemy_attack through near whether the player is within 1.5 units.
 */
using UnityEngine;

public class S_Mush_AI : MonoBehaviour {
	public NavMeshAgent enemy_nav_agent;
	
	public GameObject Player,Target,Robo;

    public Transform target_lookat;
	
	public Animator enemy_Animator,jump_anim;

    public bool once_dest, walk, attack, spawn_jump;

    public float init_speed, rem_dist;

    public Enemy_Powers en_Powers;
    public Area_coll areacoll;
    public enemy_attack en_attack;
	// Use this for initialization
	void Awake () {
        // The collider stays off until Update sees that the Intro animation has ended.
        this.gameObject.GetComponent<Collider>().enabled = false;
        if (PlayerPrefs.GetInt("World") == 3)
        {
            areacoll = GameObject.Find("Area_Decider").GetComponent<Area_coll>();
        }
        en_Powers = GameObject.Find("Enemy_Powers").GetComponent<Enemy_Powers>();
		enemy_Animator = gameObject.GetComponent<Animator>();
		Player = GameObject.FindGameObjectWithTag("Player");
        enemy_nav_agent = gameObject.GetComponent<NavMeshAgent>();
        // Only an object named exactly "(S)Mushroom2" starts with a spawn jump.
        if (this.gameObject.name == "(S)Mushroom2")
        {
            spawn_jump = true;
        }
        else
        {
            spawn_jump = false;
        }
        if (this.gameObject.name == "(S)Mushroom(Clone)")
        {
            if (PlayerPrefs.GetInt("level") != 12 || PlayerPrefs.GetInt("level") != 10)
            {
                init_speed = en_Powers.smush_speed;
                
            }
            else
            {
                if (PlayerPrefs.GetInt("level") == 12)
                {
                    init_speed = en_Powers.smush_speed + 3;
                }
                if (PlayerPrefs.GetInt("level") == 10)
                {
                    init_speed = en_Powers.smush_speed + 1;
                }
                if (PlayerPrefs.GetInt("level") == 18 || PlayerPrefs.GetInt("level") == 19)
                {
                    init_speed = en_Powers.smush_speed + 0.5f;
                }
                if (PlayerPrefs.GetInt("level") == 20)
                {
                    init_speed = en_Powers.smush_speed + 1;
                }
                
            }
        }
        else
        {
            // Objects with other names keep the speed set on their agent.
            init_speed = enemy_nav_agent.speed;
        }
        // Zero speed holds the enemy in place until Update restores init_speed.
        enemy_nav_agent.speed = 0;
	}

    void OnEnable()
    {
        if(Ray_cast.world != 3)
        {
            if(this.gameObject.name == "(S)Mushroom(Clone)" || this.gameObject.name == "(S)Mushroom2")
            {
                init_speed = en_Powers.smush_speed;
            }
            else
            {
                init_speed = enemy_nav_agent.speed;
            }
            // A root object named "(S)Mushroom2" overrides the choice above with M_Mush_Speed.
            if(this.transform.root.gameObject.name == "(S)Mushroom2")
            {
                init_speed = en_Powers.M_Mush_Speed;
            }
        }
        else if(Ray_cast.world == 3)
        {
            // In world 3, spawned clones use smush_speed1 instead.
            if (this.gameObject.name == "(S)Mushroom(Clone)")
            {
                init_speed = en_Powers.smush_speed1;
            }
            else
            {
                init_speed = enemy_nav_agent.speed;
            }
        }
    }

    void Start()
    {
        // Update sets Target back to the Player on every running frame, so the robot target chosen
        // here on levels 18 and 19 lasts only until the first unpaused frame.
        enemy_nav_agent.SetDestination(Player.transform.position);
        if(PlayerPrefs.GetInt("World") != 3)
        {
            if(PlayerPrefs.GetInt("level") == 18 || PlayerPrefs.GetInt("level") == 19)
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
    }
	
	// Update is called once per frame
	void Update () {
        if (PauseScr.z_time == 1)
        {
            Target = Player;
            target_lookat = Player.transform;
            // When the jump animator reaches its End state, the enemy animator and the agent come
            // on at M_Mush_Speed, and the jump flag is cleared so this runs once.
            if (spawn_jump)
            {
                if(jump_anim.GetCurrentAnimatorStateInfo(0).IsName("End"))
                {
                    enemy_Animator.enabled = true;
                    spawn_jump = false;
                    init_speed = en_Powers.M_Mush_Speed;
                    enemy_nav_agent.enabled = true;
                    enemy_nav_agent.speed = init_speed;
                }
            }
            // Turns the animator back on after the paused branch has disabled it.
            if (enemy_Animator.enabled == false && spawn_jump == false)
            {
                enemy_Animator.enabled = true;
            }
            // rem_dist is read before the destination is renewed, so it reflects last frame's
            // path.
            rem_dist = enemy_nav_agent.remainingDistance;
            enemy_nav_agent.SetDestination(Target.transform.position);
            // Speed and collider are applied again every frame once the Intro state is over and no
            // jump is pending.
            if (!enemy_Animator.GetCurrentAnimatorStateInfo(0).IsName("Intro") && !spawn_jump)
            {
                this.gameObject.GetComponent<Collider>().enabled = true;
                enemy_nav_agent.speed = init_speed;
            }
            if (enemy_nav_agent.enabled)
            {
                // The enemy walks while the path is longer than the stopping distance and attacks
                // otherwise, but near is set only when the player is within 1.5 units. For
                // example, at 1.2 units near is true, and at 2 units the attack animation plays
                // without near.
                if (enemy_nav_agent.remainingDistance > enemy_nav_agent.stoppingDistance)
                {
                    en_attack.near = false;
                    walk = true;
                    attack = false;
                    enemy_Animator.SetBool("Reaction", false);
                    enemy_Animator.SetBool("Death", false);
                    enemy_Animator.SetBool("Attack", false);
                    enemy_Animator.SetBool("Walk", true);
                }
                else
                {
                    walk = false;
                    attack = true;
                    enemy_Animator.SetBool("Reaction", false);
                    enemy_Animator.SetBool("Death", false);
                    enemy_Animator.SetBool("Walk", false);
                    enemy_Animator.SetBool("Attack", true);
                    if (Vector3.Distance(transform.position, Player.transform.position) < 1.5f)
                    {
                            en_attack.near = true;
                               
                    }
                    else
                        en_attack.near = false;
                }
            }
        }
        else
        {
            // While paused, disabling the animator freezes the pose. The agent is not stopped
            // here.
            enemy_Animator.enabled = false;
        }
	}
}
