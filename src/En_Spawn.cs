/*
 * Decides when and which kind of enemy to spawn at this object's position, and asks a pool
 * component to create each one. Awake reads the saved World and level preferences and copies that
 * level's enemy quotas and spawn intervals into the spawn point object. Start looks up the pool
 * and, for world 3, the area tracker. Each frame, Update adds elapsed time while play is running.
 * Once the timer passes gen_time, it calls Spawn_world3 for world 3 or Spawn otherwise. Those
 * methods pick a kind, call en_pool.en_inst with it, set gen_time for the next wait and clear the
 * timer, while static flags carry a one-shot "final enemy queued" state between ticks.
 */
using UnityEngine;

public class En_Spawn : MonoBehaviour 
{
  public  Enemy_Pool  enemy_pool;
  public  int       world;
  public  int       level;
  public  Level_Design lvl_des;
  public  Enemy_Pool en_pool;
  /// <summary>
  /// Awake writes this level's difficulty (diff_en), total (pl_num) and per-kind quotas (pl1_num to
  /// pl3_num) here, and Spawn keeps its running per-kind counts here. Awake uses it without looking
  /// it up, so it must already be assigned.
  /// </summary>
  public Enemy_spwn_point enemySpawn;
  public  level1    lvl1;
  public  Ray_cast    ray_scr;
  public  GameObject  Player;
  public  GameObject Plant1;
  public  GameObject Plant2;
  public  GameObject Plant3;
  public  GameObject Plant4;
  public  GameObject heli;
  public  GameObject deadly_l;
  public  GameObject crazy_j; 
  public  GameObject S_mushroom;
  public  GameObject B_mushroom;
  public  GameObject M_mushroom;
  public  GameObject bellflower;

  public  GameObject onion;
  public  GameObject creep_pl;
  public  GameObject pumpkin;
  public  GameObject necro;
  public  GameObject tree;
  public  GameObject tomato;
  public  float   dist1 = 20f; 
  /// <summary>
  /// Seconds added up by Update since the last spawn tick; it is compared with gen_time and set
  /// back to zero after a tick.
  /// </summary>
  public  float   timer;
  public  float   timer_sec;
  /// <summary>
  /// Seconds to wait between ticks. Awake starts it at 1 for configured levels. Spawn raises it to
  /// generation_time after each regular spawn and drops it to 1 when a final enemy is queued.
  /// Spawn_world3 sets it per wave.
  /// </summary>
  public  float   gen_time;
  public  float   dist;
  public  float   time_pause;
  public  float   lerps_pause;
 public int max_limit=10;
 public static bool stop_time;
 public static bool lerp_pause;
 /// <summary>
 /// Static, so every instance shares one value. Spawn raises it when a final enemy is queued (case
 /// 1, except on levels 10 and 20) or released (cases 2 and 3).
 /// </summary>
 public static bool health_br;
 public static bool last;
 /// <summary>
 /// last, last2 and last3 each mark that one final enemy of kind 1, 2 or 3 is waiting to be
 /// released by the next matching Spawn tick.
 /// </summary>
 public static bool last2;
 public static bool last3;
 /// <summary>
 /// Raised by Spawn whenever a queued final enemy is released; nothing in this class clears it.
 /// </summary>
 public static bool enemy_hub;
 /// <summary>
 /// dont_go, dont_go2 and dont_go3 make queuing one-shot per kind: once one is set, the queue
 /// conditions for that kind in Spawn no longer fire.
 /// </summary>
 public static bool dont_go;
 public static bool dont_go2;
 public static bool dont_go3;
 public bool start_spawn;
 public bool en1;
 public bool en2;
 public bool en3;
 public bool set_active;
 public int enemy_num;
 public int get_rand;
 public int rand_spawn;
 public int min_limit;
 public int creep_count;
 public int rand_speed;
 public UILabel to_be_killed;
 public GameObject lerp_cam;
  // Use this for initialization

  private void Awake()
  {
    // These flags are cleared here and again in Start, because static fields keep their values
    // across scene loads within a session.
    set_active = true;
    last = false;
    dont_go = false;
    // The Player object must carry the Player tag and a Ray_cast component, otherwise the next
    // line throws a null reference exception.
    Player = GameObject.FindGameObjectWithTag("Player");
    ray_scr = Player.GetComponent<Ray_cast>();
    // Spawning does not use this reference; it goes through en_pool, which Start finds by object
    // name.
    enemy_pool = gameObject.GetComponent<Enemy_Pool>();

    // Survival mode needs the wave tracker that Update checks before each world 3 spawn.
    if (PlayerPrefs.GetInt("World") == 3)
    {
      survival_waves = GameObject.Find("Survival_Waves").GetComponent<Survival_Waves>();
    }
    stop_time = false;



    // Each block below matches one saved World and level pair and fills the spawn point. Pairs
    // with no block leave the spawn point and timing fields as they were. A gen_time of 1 makes
    // the first tick come one second after the clock starts counting, and generation_time is the
    // pause between later regular spawns.
    if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 1)
    {

      // With diff_en 1 and no kind 2 or 3 quota, this level spawns kind 1 only.
      enemySpawn.diff_en = 1;
      enemySpawn.pl_num = Level_Design.tot_en11 ;
      enemySpawn.pl1_num= Level_Design.totp1_11 ;
  		gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 2)
    {

      enemySpawn.diff_en = 1;
      enemySpawn.pl1_num= Level_Design.totp1_12 ;
      enemySpawn.pl2_num = Level_Design.totp2_12 ;
      enemySpawn.pl_num =Level_Design.tot_en12 ;
      generation_time = 6f;
  		gen_time = 1f;
    }


    if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 3)
    {

      enemySpawn.diff_en = 1;
      enemySpawn.pl1_num= Level_Design.totp1_13 ;
      enemySpawn.pl2_num = Level_Design.totp2_13 ;
      enemySpawn.pl3_num= Level_Design.totp3_13 ;
      enemySpawn.pl_num = Level_Design.tot_en13 ;
      gen_time = 1f;
      generation_time = 6f;
    }

    if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 4)
    {

      enemySpawn.diff_en = 1;
      enemySpawn.pl1_num= Level_Design.totp1_14;
      enemySpawn.pl2_num = Level_Design.totp2_14;
      enemySpawn.pl3_num= Level_Design.totp3_14 ;
      enemySpawn.pl_num = Level_Design.tot_en14 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 5)
    {

      enemySpawn.diff_en = 1;
      enemySpawn.pl1_num= Level_Design.totp1_15 ;
      enemySpawn.pl2_num =Level_Design.totp2_15 ;
      enemySpawn.pl3_num= Level_Design.totp3_15 ;
      enemySpawn.pl_num =Level_Design.tot_en15 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 6)
    {

      enemySpawn.diff_en = 1;
      enemySpawn.pl1_num= Level_Design.totp1_16;
      enemySpawn.pl2_num =Level_Design.totp2_16;
      enemySpawn.pl3_num= Level_Design.totp3_16 ;
      enemySpawn.pl_num = Level_Design.tot_en16 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 7)
    {

      // diff_en 2 makes Spawn mix only kinds 1 and 2, even though a kind 3 quota is also copied.
      enemySpawn.diff_en = 2;
      enemySpawn.pl1_num= Level_Design.totp1_17;
      enemySpawn.pl2_num = Level_Design.totp2_17 ;
      enemySpawn.pl3_num= Level_Design.totp3_17 ;
      enemySpawn.pl_num = Level_Design.tot_en17 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 8)
    {

      enemySpawn.diff_en = 1;
      enemySpawn.pl1_num= Level_Design.totp1_18;
      enemySpawn.pl2_num = Level_Design.totp2_18;
      enemySpawn.pl3_num= Level_Design.totp3_18 ;
      enemySpawn.pl_num = Level_Design.tot_en18 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 9)
    {

      enemySpawn.diff_en = 2;
      enemySpawn.pl1_num= Level_Design.totp1_19;
      enemySpawn.pl2_num = Level_Design.totp2_19 ;
      enemySpawn.pl3_num= Level_Design.totp3_19 ;
      enemySpawn.pl_num = Level_Design.tot_en19 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 10)
    {

      enemySpawn.diff_en = 2;
      // These print the quotas held before this level's values are written below.
      print("enemySpawn.pl1_num="+enemySpawn.pl1_num);
      print("enemySpawn.pl2_num="+enemySpawn.pl2_num);
      enemySpawn.pl1_num= Level_Design.totp1_1X ;
      enemySpawn.pl2_num = Level_Design.totp2_1X ; 
      enemySpawn.pl3_num= Level_Design.totp3_1X ;
      enemySpawn.pl_num = Level_Design.tot_en1X ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 11)
    {

      enemySpawn.diff_en = 2;
      enemySpawn.pl1_num= Level_Design.totp1_21;
      enemySpawn.pl2_num = Level_Design.totp2_21 ;
      enemySpawn.pl3_num= Level_Design.totp3_21 ;
      enemySpawn.pl_num = Level_Design.tot_en21 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 12)
    {

      enemySpawn.diff_en = 2;
      enemySpawn.pl1_num= Level_Design.totp1_22 ;
      enemySpawn.pl2_num = Level_Design.totp2_22 ; 
      enemySpawn.pl3_num= Level_Design.totp3_22 ;
      enemySpawn.pl_num = Level_Design.tot_en22 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 13)
    {

      enemySpawn.diff_en = 2;
      enemySpawn.pl1_num= Level_Design.totp1_23;
      enemySpawn.pl2_num = Level_Design.totp2_23 ;
      enemySpawn.pl3_num= Level_Design.totp3_23 ;
      enemySpawn.pl_num = Level_Design.tot_en23 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 14)
    {

      enemySpawn.diff_en = 2;
      enemySpawn.pl1_num= Level_Design.totp1_24;
      enemySpawn.pl2_num = Level_Design.totp2_24 ;
      enemySpawn.pl3_num= Level_Design.totp3_24 ;
      enemySpawn.pl_num = Level_Design.tot_en24 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 15)
    {

      enemySpawn.diff_en = 2;
      enemySpawn.pl1_num= Level_Design.totp1_25 ;
      enemySpawn.pl2_num = Level_Design.totp2_25 ;
      enemySpawn.pl3_num= Level_Design.totp3_25 ;
      enemySpawn.pl_num = Level_Design.tot_en25 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 16)
    {

      enemySpawn.diff_en = 2;
      enemySpawn.pl1_num= Level_Design.totp1_26 ;
      enemySpawn.pl2_num = Level_Design.totp2_26 ;
      enemySpawn.pl3_num= Level_Design.totp3_26;
      enemySpawn.pl_num = Level_Design.tot_en26 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 17)
    {

      enemySpawn.diff_en = 2;
      enemySpawn.pl1_num= Level_Design.totp1_27 ;
      enemySpawn.pl2_num = Level_Design.totp2_27 ;
      enemySpawn.pl3_num= Level_Design.totp3_27;
      enemySpawn.pl_num = Level_Design.tot_en27 ;
      gen_time = 1f;
      generation_time = 4f;
    }
    if (PlayerPrefs.GetInt("World") == 4 && PlayerPrefs.GetInt("level") == 18)
    {

      // World 4 levels use fixed numbers instead of Level_Design totals. diff_en 3 lets Spawn
      // choose among kinds 1, 2 and 3.
      enemySpawn.diff_en = 3;
      enemySpawn.pl1_num=20;
      enemySpawn.pl2_num = 20;
      enemySpawn.pl3_num= 20;
      enemySpawn.pl_num = 30 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 4 && PlayerPrefs.GetInt("level") == 19)
    {
      
      enemySpawn.diff_en = 3;
      enemySpawn.pl1_num=20;
      enemySpawn.pl2_num = 20;
      enemySpawn.pl3_num= 20;
      enemySpawn.pl_num = 30 ;
      gen_time = 1f;
      generation_time = 4f;
    }

    if (PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 20)
    {
      
      // When Ray_cast.levell is 20, kind 1 keeps spawning on the regular interval but never queues
      // a final enemy. The single kind 2 enemy comes only from the timer rule in Spawn (minute 1,
      // 30 seconds or less).
      enemySpawn.diff_en = 2;
      enemySpawn.pl1_num=999;
      enemySpawn.pl2_num = 1;
      enemySpawn.pl3_num= 0;
      enemySpawn.pl_num = 1000 ;
      gen_time = 1f;
      generation_time = 4f;
    }
      
	if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 21) {

	  // Difficulty 1 with a kind 1 quota of 50: Spawn spawns 49 on the regular interval and holds
	  // back the 50th until its trigger fires.
	  enemySpawn.diff_en = 1;
	  enemySpawn.pl1_num=50;
	  enemySpawn.pl2_num = 0;
	  enemySpawn.pl3_num= 0;
	  enemySpawn.pl_num = 50 ;
	  gen_time = 1f;
	  generation_time = 4f;
	}
        
	if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 22) {
	  
	  enemySpawn.diff_en = 1;
	  enemySpawn.pl1_num=50;
	  enemySpawn.pl2_num = 0;
	  enemySpawn.pl3_num= 0;
	  enemySpawn.pl_num =50 ;
	  gen_time = 1f;
	  generation_time = 4f;
	}

	if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 23) {
	  
	  enemySpawn.diff_en = 1;
	  enemySpawn.pl1_num=50;
	  enemySpawn.pl2_num = 0;
	  enemySpawn.pl3_num= 0;
	  enemySpawn.pl_num = 50 ;
	  gen_time = 1f;
	  generation_time = 4f;
	}

	if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 23) {
	  
	  enemySpawn.diff_en = 1;
	  enemySpawn.pl1_num=50;
	  enemySpawn.pl2_num = 0;
	  enemySpawn.pl3_num= 0;
	  enemySpawn.pl_num = 50 ;
	  gen_time = 1f;
	  generation_time = 4f;
	}
  }

  void Start () {
    // Spawns are requested from this pool, found by the object name EnemyPool; if the scene lacks
    // that object, this line throws.
    en_pool = GameObject.Find ("EnemyPool").GetComponent<Enemy_Pool> ();
	  foll = gameObject.GetComponent<Follow>();
    last = false;
    last2 = false;
    dont_go2 = false;
    dont_go = false;
  	stop_time = false;
    // area_coll is looked up only for world 3, and Update uses it only on its world 3 path.
    if (PlayerPrefs.GetInt("World") == 3)
      area_coll = GameObject.Find ("Area_Decider").GetComponent<Area_coll>();
	}

  public float generation_time;
  public GameObject no_enemys0;
	void Update () {
      // Time accumulates only while PauseScr.z_time equals 1 and Timer_Player.st_game is true, so
      // when either is off the countdown freezes rather than resetting.
      if (PauseScr.z_time == 1 && Timer_Player.st_game)
      {
        timer += Time.deltaTime;

       
        if (timer >= gen_time)
        {
          // World 3 clears the timer even when no spawn is allowed, so the limits are rechecked
          // once every gen_time seconds rather than every frame.
          if (Ray_cast.world == 3)
          {
            // A survival spawn needs the area's generated count to be below its total and the
            // enemies on screen to be below the allowed number.
            if (area_coll.enemy_gen_count < area_coll.Totalenemy_count && survival_waves.enemy_num < survival_waves.enemies_on_screen)
            {
              Spawn_world3();
            }
            timer = 0f;
          }
          else
          {
            // Spawn resets the timer itself inside each difficulty case.
            Spawn();
          }
        }
      }
     

  }
  public Survival_Waves survival_waves;
  public Area_coll area_coll;
  public float timers; 
  /// <summary>
  /// Maps the current wave number to a spawn interval and an enemy kind, then spawns one enemy of
  /// that kind. Integer UnityEngine.Random.Range excludes its upper bound, so Range(1, 3) yields 1
  /// or 2 and Range(9, 14) yields 9 to 13. A wave number outside 1 to 21 changes neither value, so
  /// the previous kind and interval are reused.
  /// </summary>
  public void Spawn_world3()
  {
    switch (area_coll.wavecount)
    {
     
    case 1:
      gen_time = 3f;
      rand_gen = 1;
      break;
    case 2:
      gen_time = 3f;
      rand_gen = 1;
      break;
    case 3:
      gen_time = 3f;
      rand_gen = 2;
      break;
    case 4:
      gen_time = 3f;
      rand_gen = UnityEngine.Random.Range(1, 3);
      break;
    case 5:
      gen_time = 3f;
      rand_gen = 7;
      break;
    case 6:
      gen_time = 3f;
      rand_gen = 4;
      break;
    case 7:
      gen_time = 3f;
      rand_gen = UnityEngine.Random.Range(4, 6);
      break;
    case 8:
      gen_time = 3f;
      rand_gen = 1;
      break;
    case 9:
      gen_time = 3f;
      rand_gen = UnityEngine.Random.Range(5, 7);
      break;
    case 10:
      gen_time = 3f;
      rand_gen = UnityEngine.Random.Range(4, 6);
      break;
    case 11:
      gen_time = 3f;
      rand_gen = UnityEngine.Random.Range(4, 7);
      break;
    case 12:
      gen_time = 3f;
      // The last enemy of wave 12 gets its own kind. For example, with a total of 20 and 19
      // already generated, 19 >= 19 selects kind 8; earlier enemies are kind 1 or 2.
      if (area_coll.enemy_gen_count >= area_coll.Totalenemy_count - 1)
      {
        rand_gen = 8;
      }
      else
      {
        rand_gen = UnityEngine.Random.Range(1, 3);
      }
      break;
    case 13:
      gen_time = 3f;
      rand_gen = UnityEngine.Random.Range(5, 7);
      break;
    case 14:
      gen_time = 3f;
      // Same last-enemy rule as wave 12: the final enemy of wave 14 is kind 11, and all others are
      // kind 9.
      if (area_coll.enemy_gen_count >= area_coll.Totalenemy_count - 1)
      {
        rand_gen = 11;
      }
      else
      {
        rand_gen = 9;
      }
      break;
    case 15:
      gen_time = 3f;
      rand_gen = UnityEngine.Random.Range(6, 8);
      break;
    case 16:
      gen_time = 3f;
      // The final enemy of wave 16 is kind 12; earlier ones are kind 5 or 6.
      if (area_coll.enemy_gen_count >= area_coll.Totalenemy_count - 1)
      {
        rand_gen = 12;
      }
      else
      {
        rand_gen = UnityEngine.Random.Range(5, 7);
      }
      break;
    case 17:
      gen_time = 3f;
      rand_gen = UnityEngine.Random.Range(9, 12);
      break;
    case 18:
      gen_time = 3f;
      rand_gen = UnityEngine.Random.Range(9, 13);
      break;
    case 19:
      // Wave 19 waits 8 seconds between spawns instead of 3.
      gen_time = 8f;
      rand_gen = UnityEngine.Random.Range(9, 14);
      break;
    case 20:
      gen_time = 3f;
      // Waves 20 and 21 draw from every kind, 1 to 14.
      rand_gen = UnityEngine.Random.Range(1, 15);
      break;
    case 21:
      gen_time = 3f;
      rand_gen = UnityEngine.Random.Range(1, 15);
      break;






    }
    // The gen_time chosen above sets the wait after this spawn, because Update compares the timer
    // against it on the following frames.
    en_pool.en_inst(gameObject.transform, rand_gen);
    timer = 0f;
  }
	/// <summary>
	/// Works through the per-kind quotas for the level's difficulty. Regular spawns for a kind stop
	/// one short of its quota. The last one is held back until a trigger queues it and drops
	/// gen_time to 1, so it is released on a later tick.
	/// </summary>
	void Spawn()
    {
      switch (enemySpawn.diff_en)
      {
        case 1:
            // A queued final enemy is released before anything else. On world 1 levels 5 and 10
            // and world 2 level 20 it is kind 2 instead of kind 1, but it still counts toward the
            // kind 1 total.
            if(last)
          {
            enemy_hub = true;
              if ((Ray_cast.world == 1 && Ray_cast.levell == 05) || (Ray_cast.world == 1 && Ray_cast.levell == 10) ||
                  (Ray_cast.world == 2 && Ray_cast.levell == 20))
              {
                en_pool.en_inst(gameObject.transform, 2);
              }
              else
              {
                en_pool.en_inst(gameObject.transform, 1);
              }
              
            enemySpawn.pl1_count++;
            last = false;
           }
        // Example with pl1_num 10: ticks spawn kind 1 while the count is 0 to 8, leaving it at 9.
        // The tenth enemy waits for the trigger below, and the branch above then releases it,
        // taking the count to 10.
        if(enemySpawn.pl1_count < enemySpawn.pl1_num-1)
          {
              en_pool.en_inst(gameObject.transform, 1);
            enemySpawn.pl1_count +=1;
          gen_time = generation_time;
          
         }
	      	else
          {
            // Fires once (guarded by dont_go) when kills reach one less than the quota, when
            // Timer_Player.seconds is 16 or less, or on level 10 when it is 115 or less.
            if((ray_scr.kills == enemySpawn.pl1_num-1 && dont_go==false)
                || ( Timer_Player.seconds <= 16 && dont_go==false)
               || (Timer_Player.seconds <= 115 && dont_go == false && Ray_cast.levell == 10))
    	      	{
    	       
            	 last = true;
              // Here health_br is raised at queue time, except on levels 10 and 20.
              if (Ray_cast.levell != 20 && Ray_cast.levell !=10)
              {
                health_br = true;
              }
              dont_go = true;
              gen_time = 1f;
    	      	}  
          }
         timer = 0f;
        break;
          case 2:
          // Picks kind 1 or 2 with equal chance each tick. A queued final enemy is released only
          // on a tick that picks its kind again, and a regular spawn of the other kind resets
          // gen_time to generation_time meanwhile, so release can come several ticks after the
          // trigger.
          rand_gen = Random.Range(1, 3);
          if (rand_gen == 1)
          {
            if(last)
            {
              print ("A****");
              enemy_hub = true;
              health_br = true;
              en_pool.en_inst(gameObject.transform, 1);
              enemySpawn.pl1_count+=1;
              print ("enemySpawn.pl1_count="+enemySpawn.pl1_count);
             
              last = false;
            }
          if(enemySpawn.pl1_count < enemySpawn.pl1_num-1)
            {
                en_pool.en_inst(gameObject.transform, 1);
              enemySpawn.pl1_count +=1;
            gen_time = generation_time;
            
           }
          else
          {
              // On levels 10 and 20, kind 1 never queues a final enemy; its regular spawns simply
              // stop one short of the quota.
              if (Ray_cast.levell != 10 && Ray_cast.levell != 20)
              {
                // Unlike case 1, this uses the spawned count, not kills. Because regular spawns
                // leave the count at exactly pl1_num - 1, this fires on the first kind 1 pick
                // after that; with a quota of 0 only the seconds rule can fire.
                if ((enemySpawn.pl1_count == enemySpawn.pl1_num-1 && dont_go==false) || ( Timer_Player.seconds <= 16 && dont_go==false))
                {
                  print ("C****");
                  last = true;

                  dont_go = true;
                  gen_time = 1f;
                }
              }
          }
          }
          if (rand_gen == 2)
          {
            if(last2)
            {
              print ("A****");
              enemy_hub = true;
              health_br = true;
              en_pool.en_inst(gameObject.transform, 2);
              enemySpawn.pl2_count+=1;
              print ("enemySpawn.pl2_count="+enemySpawn.pl2_count);
             
              last2 = false;
            }
            // Levels 10 and 20 spawn no regular kind 2 enemies; the only kind 2 enemy comes from
            // the timer rule below.
            if (Ray_cast.levell != 10 && Ray_cast.levell != 20)
            {
              if (enemySpawn.pl2_count < enemySpawn.pl2_num - 1)
              {
                en_pool.en_inst(gameObject.transform, 2);
                enemySpawn.pl2_count += 1;
                gen_time = generation_time;

              }
              else
              {
                if ((enemySpawn.pl2_count == enemySpawn.pl2_num - 1 && dont_go2 == false) || (Timer_Player.seconds <= 16 && dont_go2 == false))
                {
                  print ("C****");
                  last2 = true;

                  dont_go2 = true;
                  gen_time = 1f;
                }
              }
            }
            else
            {
              // Queues one kind 2 enemy when Timer_Player.minutes is 1 and seconds is 30 or less;
              // dont_go2 limits it to once.
              if (Timer_Player.minutes == 1 && Timer_Player.seconds <= 30 && dont_go2 == false)
              {
                print ("C****");
                last2 = true;

                dont_go2 = true;
                gen_time = 1f;
              }

            }
          }
          // Clearing the timer after either pick makes the next tick wait a full gen_time.
          timer=0f;
          break;
          case 3:
          // Picks kind 1, 2 or 3 with equal chance. Each kind follows the same quota, queue and
          // release steps as in case 2, with last3 and dont_go3 for kind 3.
          rand_gen = Random.Range(1, 4);
          if (rand_gen == 1)
          {
            if(last)
            {
              print ("A****");
              enemy_hub = true;
              health_br = true;
              en_pool.en_inst(gameObject.transform, 1);
              enemySpawn.pl1_count+=1;
              print ("enemySpawn.pl1_count="+enemySpawn.pl1_count);
              last = false;
            }
          if(enemySpawn.pl1_count < enemySpawn.pl1_num-1)
            {
                en_pool.en_inst(gameObject.transform, 1);
              enemySpawn.pl1_count +=1;
            gen_time = generation_time;
            
           }
          else
          {
              // Only level 10 is excluded from queuing here, so level 20 behaves like any other
              // level in this case.
              if (Ray_cast.levell != 10)
              {
                if ((enemySpawn.pl1_count == enemySpawn.pl1_num - 1 && dont_go == false) || (Timer_Player.seconds <= 16 && dont_go == false))
                {
                  print ("C****");
                  last = true;

                  dont_go = true;
                  gen_time = 1f;
                }
              }
          }
          }
          if (rand_gen == 2)
          {
            if (last2)
            {
              print ("A****");
              enemy_hub = true;
              health_br = true;
              en_pool.en_inst(gameObject.transform, 2);
              enemySpawn.pl2_count += 1;
              print ("enemySpawn.pl2_count=" + enemySpawn.pl2_count);
              last2 = false;
            }

            if (Ray_cast.levell != 10)
            {
              if (enemySpawn.pl2_count < enemySpawn.pl2_num - 1)
              {
                en_pool.en_inst(gameObject.transform, 2);
                enemySpawn.pl2_count += 1;
                gen_time = generation_time;

              }
              else
              {
                if ((enemySpawn.pl2_count == enemySpawn.pl2_num - 1 && dont_go2 == false) || (Timer_Player.seconds <= 16 && dont_go2 == false))
                {
                  print ("C****");
                  last2 = true;

                  dont_go2 = true;
                  gen_time = 1f;
                }
              }
            }
            else
            {
              if (Timer_Player.minutes == 1 && Timer_Player.seconds <= 30 && dont_go2 == false)
              {
                print ("C****");
                last2 = true;

                dont_go2 = true;
                gen_time = 1f;
              }

            }
          }

          if (rand_gen == 3)
          {
            if (last3)
            {
              print ("A****");
              enemy_hub = true;
              health_br = true;
              en_pool.en_inst(gameObject.transform, 3);
              enemySpawn.pl3_count+=1;
              print ("enemySpawn.pl3_count="+enemySpawn.pl3_count);
              last3 = false;
            }

            // On level 10, kind 3, like kind 2, comes only from the minute 1 timer rule.
            if (Ray_cast.levell != 10)
            {
              if (enemySpawn.pl3_count < enemySpawn.pl3_num - 1)
              {
                en_pool.en_inst(gameObject.transform, 3);
                enemySpawn.pl3_count+=1;
                gen_time = generation_time;

              }
              else
              {
                if ((enemySpawn.pl3_count == enemySpawn.pl3_num - 1 && dont_go3 == false) || (Timer_Player.seconds <= 16 && dont_go3 == false))
                {
                  print ("C****");
                  last3 = true;

                  dont_go3 = true;
                  gen_time = 1f;
                }
              }
            }
            else
            {
              if (Timer_Player.minutes == 1 && Timer_Player.seconds <= 30 && dont_go3 == false)
              {
                print ("C****");
                last3 = true;

                dont_go3 = true;
                gen_time = 1f;
              }

            }
          }
          timer=0f;
          break;
      }
    }


 
  public GameObject S1;
  public Follow foll;
  public KeyCode code;
  public string cj;
  public string creep;
  public string dl;
  public TouchScreenKeyboard keyboard;
  public float bigtime;
  public bool onetime1;
  /// <summary>
  /// Kind number passed to en_pool.en_inst; Spawn_world3 keeps the previous value when the wave
  /// number has no case.
  /// </summary>
  public int rand_gen ;
}
