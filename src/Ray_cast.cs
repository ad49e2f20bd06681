/*
 * Runs the player-side state of a level. Awake loads the world, level and tutorial settings from
 * PlayerPrefs, and Start resets the shared static flags and finds scene objects by name or tag.
 * Update checks each frame whether the level ends in a victory, a time-up or a death, and trigger
 * callbacks handle health packs, keys, coins and pots. Most results are published as static flags
 * (dead, TimeUp, Weldone, won_level, sec_cam, pl_dead) for other scripts to read, while Robo_Walk
 * sets won_level, last and sec_cam from outside. The three outcome branches share the time and
 * pause_time timers, which delay setting PauseScr.z_time to 0.
 */
using UnityEngine;

public class Ray_cast : MonoBehaviour {
	public GameObject[] enemy;
    /// <summary>
    /// Static death flag. Update raises it only while oneTime_poup is true, so it is set at most
    /// once between revives, and Start clears it.
    /// </summary>
    public static bool dead;	
	public Enemy_spwn_point en_spawn;
    public Animator game_ovr;
    /// <summary>
    /// Raised once when the countdown runs out, guarded by oneTime_poup like dead.
    /// </summary>
    public static bool TimeUp;
    public Animator pot;
    public Animator pot_border;
	public static int LaserKill_Count;
	public Animator win_cam;
    /// <summary>
    /// Set every frame after the win camera finishes outside world 3, and once set it blocks the
    /// death branch in Update.
    /// </summary>
    public static bool Weldone;
    public Animator z_Player;
    public static bool weldon_sound_check;
    public static bool weldone_delay;
	public Transform cam_end;
	public Transform LookatTarget;
	public Transform cam_Lookat;
	public static int level;
    /// <summary>
    /// Loaded in Awake from the "World" and "level" keys, and static so other scripts such as
    /// S_Mush_AI can branch on world before or during their own setup.
    /// </summary>
    public static int world,levell;
	public UISprite heart;
    public GameObject win_particle;
	public GameObject coffin_coll;
	public GameObject dest_1;
	public GameObject kill_texture, gold_texture;
    public GameObject t3_mesh,road_mesh;
	public GameObject car_trans;
	public GameObject coffin;
	public GameObject rag_root;
	public GameObject l_1_4;
	public GameObject l_2;
	public GameObject l_2_3;
	public GameObject l_3;
	public GameObject arrow;
	public UILabel killtext;
	public UILabel healthtext, timertext, laser_label;
	public UILabel goldtext;
    public UILabel Bonus_Label;
    public UIButton laser;
	public Texture aTexture, Z_Texture;
	public AudioClip coin_sound;
    public bool coin_gen;
    public bool rag_doll;
    public bool bullet_attack;
    public bool tutorial_first;
	public AudioClip walk_sound;
    public bool once_win,once_idle_anim;
    public AudioClip pot_sound;
    public int a1;
    public int a2;
    public int b1;
    public int b2;
	private GameObject healthbar;
	public GameObject pot_blast;
	public GameObject coin_blast;
	public GameObject enemy_cube_cj;
	public GameObject enemy_cube_creep;
	public GameObject show_point;
	public GameObject level_trigger;
	public GameObject ZombiePlayer;
	public GameObject gun;
	public GameObject Player;
	public int key_coll;
	public int levelnumber;
    /// <summary>
    /// win_delay counts seconds after a victory is detected, and the win camera starts only once it
    /// passes 1.
    /// </summary>
    public float kills,rag_time,pause_time,win_delay;
	public int score;
	public int pot_count;
    /// <summary>
    /// i holds the next level number (levell + 1) that a win stores as "levelnumber", and
    /// Survival_score adds up coin and pot values collected in world 3.
    /// </summary>
    public int i, pl_num,Survival_score;
    /// <summary>
    /// Static health on a 0 to 100 scale. Update maps it to the heart sprite fill, and Robo_Walk
    /// stops moving when it reaches 0.
    /// </summary>
    public static float health;
    public float pot_value, pot_inc;
    public float time,celeb_time;
    public AudioSource Weldone_enjoy_sound;
    public AudioSource Zwalk_sound;
    public AudioSource coins_collection_sound;
    public AudioSource CoinsBagSound;
    public static bool iscoins;
    public UILabel killed;
    public UILabel coins_gameover;
    public static int kills_count;
    /// <summary>
    /// Set to 1 by Robo_Walk when its robot reaches the last waypoint, which counts as a victory on
    /// any level other than 12 outside the tutorial.
    /// </summary>
    public static int last;
    public static int temp_KillCount;
    public static int IsReviveDead;
    public static Ray_cast instance;
    public Particles_PlaceHolder particles;
    public GameObject celeb_particle, celeb_part_pos;
    public static bool sec_cam;
    public static bool survival_timeup;
    public Survival_Waves survivals;
    public static int hub_count,hub_dest_count;
    public Camera win_camera,main_cam;
    public static bool won_level;
    public static bool tutorial;
    public static bool revive;
    public static bool Tutorial_Over;
    public static bool Cam_Over;
    public static bool pl_win;
    public static bool win_hub;
    public static bool last_dead;
    public static bool pl_dead;
    public static bool spawn_Hub;
    public static bool time_up;
    public static bool interrupt;
    public static bool WON;
    public float PlusPartTimer;
    public GameObject PlusPartFromPlayer;
    /// <summary>
    /// Set by a health pack pickup, and in world 3 Update then shows PlusPartFromPlayer for about 2
    /// seconds.
    /// </summary>
    public bool IsPlusPartFromPlayer;
    public bool scaleText;
    public AudioSource HealthPackSound;
    /// <summary>
    /// One-shot gate for raising dead or TimeUp. It is cleared when either flag is raised or the
    /// win camera finishes, and set again by revive.
    /// </summary>
    public bool oneTime_poup;
    private bool ontime_addStars;
    /// <summary>
    /// Defaults to 0.06, and Start lowers it to 0.03 for worlds 1 to 4.
    /// </summary>
    public float offset = 0.06f;

    /// <summary>
    /// Runs before any Start, so world and levell are already loaded when this class's Start and
    /// other scripts read them.
    /// </summary>
    void Awake()
    {
        kills_count = 0;
		kills = 0;
        world = PlayerPrefs.GetInt("World");
        levell = PlayerPrefs.GetInt("level");
        levelnumber = PlayerPrefs.GetInt("levelnumber");
        Tutorial_Over = false;
        // A missing "Tutorial" key also reads as 0 through GetInt's default, so a fresh install
        // starts in tutorial mode.
        if (PlayerPrefs.GetInt("Tutorial") == 0)
        {
            tutorial = true;
        }
        else
        {
            tutorial = false;
        }
        pl_win = false;
        particles = GameObject.Find("Particle_PlaceHolder1").GetComponent<Particles_PlaceHolder>();
        // Resets the shared robot health for the new scene, and Robo_Walk.Start sets the same
        // value again.
        Robo_Walk.robo_health = 200;
        // Keeps the tutorial state as it was at load.
        tutorial_first = tutorial;
    }

	// Use this for initialization
	void Start () {
		// Exposes this component as the static instance for other scripts.
		instance = this;
        
        survival_timeup = false;
        time_up = false;
        scaleText = false;
        // The condition is true for every world, so the plus particle always starts hidden until a
        // health pack turns it on.
        if (world == 3 || world != 3)
        {
            PlusPartFromPlayer.gameObject.SetActive(false);
        }
        ontime_addStars = true;
		if (tutorial) {
			gamePlayGui_Script.Tutorial = false;
		}
		
        hub_count = 0;
        if (levell == 12)
        {
            won_level = false;
        }
        else
        {
            won_level = false;
        }
        pl_dead = false;
        last_dead = false;
        dead = false;
        once_win = false;
        
        Cam_Over = false;
        win_hub = false;
        sec_cam = false;
        once_idle_anim = false;
        // Each level starts from the persisted laser kill total.
        LaserKill_Count = PlayerPrefs.GetInt("LaserKill_Count");
        main_cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        LookatTarget = GameObject.Find("Cam_LookAT").transform;
        win_camera = GameObject.Find("CameraSecond").GetComponent<Camera>();
        Cam_Slerp.slerp_over = false;
        win_cam = GameObject.Find("Anim_Cam").GetComponent<Animator>();
        revive = false;
        En_Spawn.stop_time = false;
        Robo_Walk.home_reached = false;
        survivals = this.gameObject.GetComponent<Survival_Waves>();
        oneTime_poup = true;
        weldon_sound_check = false;
        weldone_delay = false;
        // Puts the time scale back to normal speed when the level starts.
        Time.timeScale = 1;
        last = 0;
        if (levell != 10)
        {
            celeb_time = 2;
        }
        else
        {
            celeb_time = 40;
        }
        bullet_attack = false;
        
		kills = 0;
        
		// For example, levell 4 gives i 5, which a win later saves as "levelnumber" if it is
		// higher than the saved value.
		i = levell + 1;
		health = 100;
        // Scene lookups happen only for worlds 1 to 4, the same worlds whose block in Update reads
        // these references.
        if (world == 1 || world == 2 || world == 3 || world == 4)
        {
            time = 0;
           
            en_spawn = GameObject.Find("EnemySpawn").GetComponent<Enemy_spwn_point>();
            heart = GameObject.Find("Heart1").GetComponent<UISprite>();
            dest_1 = GameObject.Find("Destination_l1");
            l_1_4 = GameObject.Find("level_1_4");
            car_trans = GameObject.FindGameObjectWithTag("car_trans");
            goldtext = GameObject.Find("GoldText").GetComponent("UILabel") as UILabel;
        
            offset = 0.03f;
            rag_doll = false;
            
            ZombiePlayer = GameObject.FindGameObjectWithTag("zombiePlayer");
            z_Player = ZombiePlayer.GetComponent<Animator>();
            gun = GameObject.FindGameObjectWithTag("gun");
            Player = GameObject.FindGameObjectWithTag("Player");
            health = 100;
            healthbar = new GameObject("HEALTH");
            
            enemy_cube_cj = GameObject.FindGameObjectWithTag("EnemyCJ");
            enemy_cube_creep = GameObject.FindGameObjectWithTag("Enemycreep");
            level_trigger = GameObject.FindGameObjectWithTag("level2trigger");
            rag_root = GameObject.FindGameObjectWithTag("rag_root");
            key_coll = 0;
        }
        // In world 3 the gold label shows the persisted AllCoins total plus score, and elsewhere
        // it shows only this level's score.
        if (world != 3)
        {
            goldtext.text = "" + score;
        }
        else
        {
            goldtext.text = "" + (score + PlayerPrefs.GetInt("AllCoins"));
        }
	}
    
	// Update is called once per frame
	void Update () {
        
        // In world 3 the particle stays visible while the timer runs. Once the timer passes 2
        // seconds, the flag, the particle and the timer are all reset, so a new health pack
        // restarts the display.
        if (world == 3)
        {
            if (IsPlusPartFromPlayer)
            {
                PlusPartFromPlayer.gameObject.SetActive(true);
                PlusPartTimer += Time.deltaTime;
            }

            if (PlusPartTimer > 2)
            {
                IsPlusPartFromPlayer = false;
                PlusPartFromPlayer.gameObject.SetActive(false);
                PlusPartTimer = 0;
            }
        }

        // Copies the spawner's pl_num only when the static level is above 1.
        if (level > 1)
        {
            pl_num = en_spawn.pl_num;
        }
		
        if (Input.GetKey(KeyCode.F))
		{
			health = 100;
		}

		if (Input.GetKey(KeyCode.A))
		{
			health -= 5;
		}
        // A revive is consumed in the same frame and sets oneTime_poup again, so a later death or
        // time-up can raise dead or TimeUp again.
        if(revive)
        {
            revive = false;
            oneTime_poup = true;
        }
        
        if (Input.GetKey(KeyCode.F))
        {
            health = 100;
        }

		if(world == 1 || world == 2 || world == 3 || world == 4)
		{
			// For example, health 45 gives a fill of 0.45.
			heart.fillAmount = health / 100f;
            // The footstep loop is audible only while the player walks, the tutorial is not hiding
            // walking, and sfx_pressed is 0.
            if (DemoRpgCharaCS.start_walk && !DemoDualStickShooterCharaCS.Instance.gameCS.tut_hide_walk && PlayerPrefs.GetInt("sfx_pressed") == 0)
            {
                Zwalk_sound.mute = false;
            }
            else
            {
                Zwalk_sound.mute = true;
            }
            // pl_win turns on once the win camera's transition is past 10 percent.
            if(win_cam.GetAnimatorTransitionInfo(0).normalizedTime > 0.1f)
            {
                pl_win = true;
            }
            // Because && binds tighter than ||, this holds when kills reach the spawner's pl_num
            // outside world 3 and outside the tutorial, or when the level is not 12, the tutorial
            // is off and either last is 1 or the robot is home, or when won_level is set. For
            // example, pl_num 20, kills 20 and world 1 without the tutorial counts as a victory.
            if (kills >= en_spawn.pl_num && world != 3 && tutorial != true || (levell != 12 && !tutorial && (last == 1 || Robo_Walk.home_reached)) || won_level)
            {
                //Victory Freeze the game
                if (!time_up && !dead)
                {
                    sec_cam = true;
                    En_Spawn.stop_time = true;
                    // During the first second win_delay accumulates. After that, every frame turns
                    // the zombie player toward LookatTarget and keeps the win camera animation on.
                    if (win_delay > 1)
                    {
                        ZombiePlayer.transform.LookAt(LookatTarget.transform.position);
                        win_camera.enabled = true;
                        win_cam.enabled = true;
                        win_cam.SetBool("Win_Cam", true);
                    }
                    else
                    {
                        win_delay += Time.deltaTime;
                    }
                    if (world != 3)
                    {
                        // Levels 9, 19 and 29 record a completion flag, outside world 3 only.
                        switch( levell)
                        {
                            case 9 :
                                PlayerPrefs.SetInt("lvl9_completed", 1);
                                break;
                            case 19:
                                PlayerPrefs.SetInt("lvl19_completed", 1);
                                break;
                            case 29:
                                PlayerPrefs.SetInt("lvl29_completed", 1);
                                break;
                        }
                    }
                }
            }
            // once_win makes the celebration particle spawn a single time, half a unit above
            // celeb_part_pos, when the win camera reaches its Win_Cam_Over state.
            if (win_cam.GetCurrentAnimatorStateInfo(0).IsName("Win_Cam_Over") && !once_win && !time_up && !dead)
            {
                once_win = true;
                Instantiate(celeb_particle, new Vector3(celeb_part_pos.transform.position.x, celeb_part_pos.transform.position.y + 0.5f, celeb_part_pos.transform.position.z), transform.rotation);
                Cam_Over = true;
            }
            if (world != 3)
            {
                if (Cam_Over)
                {
                    // show well done texture
                    Weldone = true;
                    StarRepresentation.isfinish = true;

                    // Clearing oneTime_poup here keeps a later death or time-up from raising dead
                    // or TimeUp after a win.
                    oneTime_poup = false;
                    weldon_sound_check = true;
                    StarBoy.isfinish = true;
                    // Levels 10, 20 and 30 are skipped here because they unlock through stars. For
                    // example, finishing level 4 with a saved levelnumber of 4 stores 5.
                    if (i > levelnumber && i != 10 && i != 20 && i != 30)
                    {
                        PlayerPrefs.SetInt("levelnumber", i);
                    }
                    // levelnumber still holds the value read in Awake. With a value of 9, level 10
                    // unlocks only when the stars gained reach the stored StarsCollectedLVL10
                    // value, and the same rule applies to 19 and 29.
                    if (levelnumber == 9 && StarRepresentation.level10_gainedStars >= PlayerPrefs.GetInt("StarsCollectedLVL10"))
                    {
                        PlayerPrefs.SetInt("levelnumber", 10);
                    }
                    if (levelnumber == 19 && StarRepresentation.level20_gainedStars >= PlayerPrefs.GetInt("StarsCollectedLVL20"))
                    {
                        PlayerPrefs.SetInt("levelnumber", 20);
                    }
                    if (levelnumber == 29 && StarRepresentation.level30_gainedStars >= PlayerPrefs.GetInt("StarsCollectedLVL30"))
                    {
                        PlayerPrefs.SetInt("levelnumber", 30);
                    }

                    // time first counts up to 2 seconds. Then pause_time counts past 1.5 seconds
                    // before PauseScr.z_time is set to 0, which stops Robo_Walk and S_Mush_AI, and
                    // then pause_time starts over.
                    if (time > 2)
                    {
                        if (pause_time > 1.5f)
                        {
                            PauseScr.z_time = 0;
                            pause_time = 0;
                        }
                        else
                        {
                            pause_time += Time.deltaTime;
                        }
                    }
                    else
                    {
                        time += Time.deltaTime;
                    }
                }
                // Time runs out when the timer has under 1 second left with no minutes, and only
                // while the player is alive.
                if (Timer_Player.seconds < 1 && Timer_Player.minutes <= 0 && !dead)//Time Up level freeze
                {
                    En_Spawn.stop_time = true;
                    //Lose freeze and show results
                    time_up = true;
                    if (oneTime_poup)
                    {
                        TimeUp = true;
                        oneTime_poup = false;
                    }
                    // Here the freeze happens at once, and the timers below only count.
                    PauseScr.z_time = 0;
                    if (time > 0.5f)
                    {
                        if (pause_time > 1.5f)
                        {
                            pause_time = 0;
                        }
                        else
                        {
                            pause_time += Time.deltaTime;
                        }
                    }
                    else
                    {
                        time += Time.deltaTime;
                    }
                }
            }
            // The player dies when health falls below 1 or when the shared robot health reaches 0.
            if (health < 1 || Robo_Walk.robo_health <= 0)// Player dies level freeze
            {
                // Ignored if a time-up, a well done or a won level came first, so the first
                // outcome sticks.
                if (!time_up && !Weldone && !won_level)
                {
                    En_Spawn.stop_time = true;
                    pl_dead = true;
                    if (oneTime_poup)
                    {
                        dead = true;
                        oneTime_poup = false;
                    }
                    // In world 3 the star finish flag is set only once the game-over screen is up.
                    if (world == 3 && gamePlayGui_Script.gameover)
                    {
                        StarBoy.isfinish = true;
                    }
                    // The freeze follows the same pattern as the win: 0.5 seconds on time, then
                    // more than 1.5 seconds on pause_time before z_time is set to 0.
                    if (time > 0.5f)
                    {
                        if (pause_time > 1.5f)
                        {
                            PauseScr.z_time = 0;
                            pause_time = 0;
                        }
                        else
                        {
                            pause_time += Time.deltaTime;
                        }
                    }
                    else
                    {
                        time += Time.deltaTime;
                    }
                }
            }
        }
        // In worlds 1, 2 and 4 the bonus label is refreshed every frame from the persisted
        // AllCoins total.
        if(world == 1 || world == 2 || world == 4)
        {
            Bonus_Label.text =""+ PlayerPrefs.GetInt("AllCoins") ;
        }
        
	}

	/// <summary>
	/// Leaving the EnemyTrigger1 volume starts the level timer. Robo_Walk also waits for this flag
	/// before moving.
	/// </summary>
	void OnTriggerExit(Collider coll1)
	{
		if(coll1.tag == "EnemyTrigger1")
		{
            Timer_Player.st_game = true; // Starts time at level beginning
		}
	}

	/// <summary>
	/// Each tag is checked on its own, so a collider triggers only the branches that match its tag.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
        //HealthPack
        if(col.gameObject.tag == "HealthPack")
        {
            if (PlayerPrefs.GetInt("sfx_pressed") == 0)
            {
                HealthPackSound.Play();
            }
            // The particle display itself is handled in Update, and only in world 3.
            IsPlusPartFromPlayer = true;
        }

		if(col.tag == "bullet")
        {
            bullet_attack = true;
        }
		// Each key is destroyed on pickup. From the second key on, the show_point light and the
		// level trigger's collider are enabled, and more keys only raise the count.
		if(col.tag == "key")
		{
			Destroy(col.gameObject);
			key_coll ++;
			if(key_coll >=2)
			{
				show_point.GetComponent<Light>().enabled = true;
				level_trigger.GetComponent<Collider>().enabled = true;
			}
		}
		// The coin particle spawns 1 unit above the player, and the whole coin hierarchy is
		// deactivated from its root rather than destroyed.
		if(col.tag == "Coin")
		{
			Instantiate(particles.Coin_Particle,
				new Vector3 (this.transform.position.x, 
				             this.transform.position.y + 1, 
				             this.transform.position.z), 
				Quaternion.identity);
			col.transform.root.gameObject.SetActive(false);
            if (PlayerPrefs.GetInt("sfx_pressed") == 0)
            {
                coins_collection_sound.GetComponent<AudioSource>().Play();
            }
            iscoins = true;
            // In world 3 each coin adds 50 straight to the persisted AllCoins and to
            // Survival_score. Other worlds add 50 only to this level's score.
            if (world == 3)
            {
                PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") + 50);
                Survival_score += 50;
                goldtext.text = "" + PlayerPrefs.GetInt("AllCoins");
            }
            else
            {
                score += 50;
                goldtext.text = "" + score;
            }
            
		}
		// A pot disables its parent object, increases pot_count, raises pot_value by pot_inc, and
		// is worth 200 coins, split between worlds the same way as coins.
		if(col.tag == "pot")
		{
            Instantiate(particles.Pot_Particle, new Vector3(this.transform.position.x, this.transform.position.y + 1.2f, this.transform.position.z), Quaternion.identity);

            if (PlayerPrefs.GetInt("sfx_pressed") == 0)
            {
                CoinsBagSound.GetComponent<AudioSource>().Play();
            }
            col.gameObject.transform.parent.gameObject.SetActive(false);
            pot_count++;
            pot_value += pot_inc;
            if (world == 3)
            {
                PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") + 200);
                Survival_score += 200;
                goldtext.text = "" + PlayerPrefs.GetInt("AllCoins");
            }
            else
            {
                score += 200;
                goldtext.text = "" + score;
            }
		}
	}
}
