/*
 * Runs enemy spawning for one level. Start reads the saved level number and sets the on-screen
 * cap, the spawn interval, the spawn-point tag, the per-type and total limits on the shared
 * Enemy_spwn_point, and the HUD kill label. In tutorial mode it instead prepares a single inactive
 * enemy. Each frame while play runs, Update picks an enemy type, waits out the shared Spawn_Time
 * interval and calls the matching spawn_enN. That method takes an enemy from Enemy_Pool at a
 * random spawn point, raises the counts and restarts the interval. On levels 10, 20 and 30, timer
 * checks also schedule the enemy type counted by big_en_num.
 */
using UnityEngine;

public class Spawn_Enemy : MonoBehaviour
{
    /// <summary>
    /// Candidate spawn locations, filled in Start from the level's "SpawnN" tag. Every spawn_enN
    /// picks one at random, so it must hold at least one entry whenever an enemy is spawned.
    /// </summary>
    public GameObject[] spawn_points;
    public GameObject Player;
    public GameObject tutorial_enemy;
    public GameObject enemy;
    public Transform tut_en_pos;
    /// <summary>
    /// Hands out enemies by type number 1 to 5 through en_inst. It is looked up only outside the
    /// tutorial, so it stays unset there.
    /// </summary>
    public Enemy_Pool en_pool;
    /// <summary>
    /// Seconds gathered toward the next spawn. Every spawn_enN resets it to 0, and all types share
    /// it, so one interval paces the whole level whatever type is chosen.
    /// </summary>
    public float Spawn_Time;
    /// <summary>
    /// Threshold that Spawn_Time must reach. Its start value (2, or 1 on level 1) only makes the
    /// first wait branch run, and that branch then replaces it with spn_time.
    /// </summary>
    public float sp_time;
    /// <summary>
    /// Seconds part of the next trigger time on levels 10, 20 and 30, compared with
    /// Timer_Player.seconds. spawn_en2 and spawn_en3 move it after each triggered spawn.
    /// </summary>
    public float sec;
    /// <summary>
    /// Minutes part of that trigger time; it must equal Timer_Player.minutes exactly.
    /// </summary>
    public float min;
    /// <summary>
    /// Per-level spawn interval from Start's first table. Levels 1 and 12 to 20 do not set it, so
    /// it keeps its Inspector value there.
    /// </summary>
    public float spn_time;
    /// <summary>
    /// Inspector copy of the static big_en_count, refreshed every frame.
    /// </summary>
    public int big_enemy_;
    /// <summary>
    /// Spawns counted against enemyOnScreen. Each spawn_enN and Spawn_Hub raise it. Update sets it
    /// back to 0 when one kill remains, so the on-screen cap cannot hold back the last enemy.
    /// </summary>
    public int enemy_num;
    public int enemyOnScreen;
    /// <summary>
    /// Inspector copy of enemySpawn.pl_count, refreshed each frame while spawning runs.
    /// </summary>
    public int total_Enemies;
    /// <summary>
    /// Total enemies the level needs, copied from pl_num and shown as the kill counter's
    /// denominator. As a static, it keeps the previous level's value until Start sets it again
    /// outside the tutorial.
    /// </summary>
    public static int Total_en_count;
    /// <summary>
    /// Count shown as the numerator on levels 10, 20 and 30. It is static and reset to 0 only by
    /// Start outside the tutorial.
    /// </summary>
    public static int big_en_count;
    /// <summary>
    /// Denominator for that count: pl2_num on levels 10 and 20, pl3_num on level 30. Other levels
    /// leave it unchanged.
    /// </summary>
    public static int big_en_num;
    /// <summary>
    /// Index of the spawn point chosen by the latest spawn_enN.
    /// </summary>
    public int random_spawn;
    /// <summary>
    /// Number of enemy types Update chooses among, 1 to 5; it selects the case of Update's switch.
    /// A level the second table does not list leaves it at its Inspector value.
    /// </summary>
    public int diff_en;
    /// <summary>
    /// Type roll for the current frame; it is also fixed to 1, 3 or 26 on the large-enemy levels.
    /// </summary>
    public int rand_enemy;
    public int rand_gen;
    /// <summary>
    /// Range of the two-type roll. Random.Range(1, 50) yields 1 to 49. Values up to Total_Random /
    /// 2 = 25 mean type 1; 26 to 49 mean type 2.
    /// </summary>
    public int Total_Random;
    public bool direct_Spawn;
    /// <summary>
    /// True on levels 10, 20 and 30. There the type is not rolled freely and waits on the trigger
    /// time.
    /// </summary>
    public bool big_en;
    /// <summary>
    /// Set once the final triggered enemy has spawned, so the trigger time cannot fire again.
    /// </summary>
    public bool once_big;
    /// <summary>
    /// Raised while the trigger time is reached. It forces the triggered type on the next roll, and
    /// the spawn that delivers that type clears it.
    /// </summary>
    public bool gen_big;
    /// <summary>
    /// Guards the one-time swap of sp_time to spn_time.
    /// </summary>
    public bool first_en;
    /// <summary>
    /// Extra permission the single-type case needs before a type-1 spawn. In this file it is only
    /// ever cleared, by spawn_en1.
    /// </summary>
    public bool spawn;
    /// <summary>
    /// Lets a spawn pass the enemyOnScreen and pl_num-1 limits. It is raised when two kills remain
    /// or when a triggered enemy is due, and each spawn_enN clears it.
    /// </summary>
    public bool last_enter;
    public bool tut_en_once;
    /// <summary>
    /// Level 5 only. Raised once when one kill remains, it makes the single-type case spawn a
    /// type-2 enemy at once, outside the type-1 limit and the interval.
    /// </summary>
    public bool last_mush;
    /// <summary>
    /// Keeps last_mush from being raised again after its single use.
    /// </summary>
    public bool once_last;
    /// <summary>
    /// Per-type availability. A type is switched off the first time it is rolled after its count
    /// has reached its limit, and nothing here turns it back on.
    /// </summary>
    public bool one,two,three,four,five;
    /// <summary>
    /// Holds the per-type limits plN_num, set by Start, and the running counts plN_count, raised by
    /// spawn_enN. pl_num and pl_count are the level totals.
    /// </summary>
    public Enemy_spwn_point enemySpawn;
    public Ray_cast ray_scr;
    /// <summary>
    /// spawn_en1 zeroes its gen_time after every type-1 spawn.
    /// </summary>
    public Spawn_En_Timer sp_en_timer;
    /// <summary>
    /// Static flag that Start resets to false; nothing else here reads it.
    /// </summary>
    public static bool last;
    /// <summary>
    /// In tutorial mode, Update shows the prepared enemy once this is true.
    /// </summary>
    public static bool spawn_tutorial_en;
    public static bool tut_en_killed;
    // Use this for initialization
    void Start()
    {
        // Defaults come before the level tables. All five type flags start available, and
        // sp_time's start value exists only to send the first pass into the wait branch.
        Total_Random = 50;
        one = two = three = four = five = true;
        // Each lookup here by name or tag assumes the object exists in the scene. The results are
        // dereferenced at once.
        sp_en_timer = GameObject.Find("_Spawn_Timer").GetComponent<Spawn_En_Timer>();
        first_en = false;
        last_mush = false;
        big_en = false;
        once_big = false;
        once_last = false;
        gen_big = false;
        last = false;
        spawn = false;
        sp_time = 2;
        Player = GameObject.FindGameObjectWithTag("Player");
        ray_scr = Player.GetComponent<Ray_cast>();
        enemySpawn = GameObject.Find("EnemySpawn").GetComponent<Enemy_spwn_point>();

        // First level table sets the on-screen cap and the interval. Level 1 sets sp_time rather
        // than spn_time. Unlisted levels, such as 2 to 11 and 23, take the default: a cap of 5 and
        // a 1-second interval.
        switch (PlayerPrefs.GetInt("level"))
        {
            case 1: enemyOnScreen = 5; sp_time = 1; break;
		    case 12: enemyOnScreen = 7; break;
		    case 13: enemyOnScreen = 7; break;
		    case 14: enemyOnScreen = 6; break;
		    case 15: enemyOnScreen = 6; break;
		    case 16: enemyOnScreen = 5; break;
		    case 17: enemyOnScreen = 5; break;
		    case 18: enemyOnScreen = 5; break;
		    case 19: enemyOnScreen = 6; break;
		    case 20: enemyOnScreen = 7; break;
            case 21: enemyOnScreen = 7; spn_time = 1; break;
            case 22: enemyOnScreen = 7; spn_time = 0.5f; break;
            case 24: enemyOnScreen = 7; spn_time = 0.5f; break;
            case 25: enemyOnScreen = 7; spn_time = 0.5f; break;
            case 26: enemyOnScreen = 7; spn_time = 0.5f; break;
            case 27: enemyOnScreen = 7; spn_time = 0.2f; break;
            case 28: enemyOnScreen = 7; spn_time = 0.5f; break;
            case 29: enemyOnScreen = 8; spn_time = 0.5f; break;
            case 30: enemyOnScreen = 8; spn_time = 0.5f; break;
            default: enemyOnScreen = 5; spn_time = 1; break;     
        }
        enemy_num = 0;
        // Outside the tutorial the second table sets the spawn points and limits. In the tutorial
        // no pool or points are set, and Update runs its tutorial branch instead.
        if (Ray_cast.tutorial == false)
        {
            // Second level table sets the spawn-point tag, the per-type limits, the total pl_num
            // and diff_en. Levels 1 to 17 copy limits from Level_Design, and levels from 18 on use
            // literals. A pl3_num to pl5_num limit only matters when diff_en is high enough to
            // roll that type. Level 28 uses all five.
            switch (PlayerPrefs.GetInt("level"))
            {
                // FindGameObjectsWithTag returns only active objects carrying the tag, so inactive
                // spawn points are never picked.
                case 1: spawn_points = GameObject.FindGameObjectsWithTag("Spawn1");
                    enemySpawn.pl_num = Level_Design.tot_en11;  enemySpawn.pl1_num = Level_Design.totp1_11; enemySpawn.pl2_num = Level_Design.totp2_11; diff_en = 1; break;
                case 2: spawn_points = GameObject.FindGameObjectsWithTag("Spawn2");
                    enemySpawn.pl_num = Level_Design.tot_en12;  enemySpawn.pl1_num = Level_Design.totp1_12; enemySpawn.pl2_num = Level_Design.totp2_12; diff_en = 1; break;
                case 3: spawn_points = GameObject.FindGameObjectsWithTag("Spawn3");
                    enemySpawn.pl_num = Level_Design.tot_en13;  enemySpawn.pl1_num = Level_Design.totp1_13; enemySpawn.pl2_num = Level_Design.totp2_13; diff_en = 1; break;
                case 4: spawn_points = GameObject.FindGameObjectsWithTag("Spawn4");
                    enemySpawn.pl_num = Level_Design.tot_en14;  enemySpawn.pl1_num = Level_Design.totp1_14; enemySpawn.pl2_num = Level_Design.totp2_14; diff_en = 1; break;
                case 5: spawn_points = GameObject.FindGameObjectsWithTag("Spawn5");
                    enemySpawn.pl_num = Level_Design.tot_en15;  enemySpawn.pl1_num = Level_Design.totp1_15; enemySpawn.pl2_num = Level_Design.totp2_15; diff_en = 1; break;
                case 6: spawn_points = GameObject.FindGameObjectsWithTag("Spawn6");
                    enemySpawn.pl_num = Level_Design.tot_en16;  enemySpawn.pl1_num = Level_Design.totp1_16; enemySpawn.pl2_num = Level_Design.totp2_16; diff_en = 1; break;
                case 7: spawn_points = GameObject.FindGameObjectsWithTag("Spawn7");
                    enemySpawn.pl_num = Level_Design.tot_en17;  enemySpawn.pl1_num = Level_Design.totp1_17; enemySpawn.pl2_num = Level_Design.totp2_17; diff_en = 2; break;
                case 8: spawn_points = GameObject.FindGameObjectsWithTag("Spawn8");
                    enemySpawn.pl_num = Level_Design.tot_en18;  enemySpawn.pl1_num = Level_Design.totp1_18; enemySpawn.pl2_num = Level_Design.totp2_18; diff_en = 1; break;
                case 9: spawn_points = GameObject.FindGameObjectsWithTag("Spawn9");
                    enemySpawn.pl_num = Level_Design.tot_en19;  enemySpawn.pl1_num = Level_Design.totp1_19; enemySpawn.pl2_num = Level_Design.totp2_19; diff_en = 2; break;
                case 10: spawn_points = GameObject.FindGameObjectsWithTag("Spawn10");
                    // Level 10 also sets the first trigger time to min 1, sec 0.
                    enemySpawn.pl_num = Level_Design.tot_en1X;  enemySpawn.pl1_num = Level_Design.totp1_1X; enemySpawn.pl2_num = Level_Design.totp2_1X; sec = 00; min = 1; diff_en = 2; break;
                case 11: spawn_points = GameObject.FindGameObjectsWithTag("Spawn11");
                    enemySpawn.pl_num = Level_Design.tot_en21;  enemySpawn.pl1_num = Level_Design.totp1_21; enemySpawn.pl2_num = Level_Design.totp2_21; diff_en = 2; break;
                case 12: spawn_points = GameObject.FindGameObjectsWithTag("Spawn12");
                    enemySpawn.pl_num = Level_Design.tot_en22;  enemySpawn.pl1_num = Level_Design.totp1_22; enemySpawn.pl2_num = Level_Design.totp2_22; diff_en = 2; break;
                case 13: spawn_points = GameObject.FindGameObjectsWithTag("Spawn13");
                    enemySpawn.pl_num = Level_Design.tot_en23;  enemySpawn.pl1_num = Level_Design.totp1_23; enemySpawn.pl2_num = Level_Design.totp2_23; diff_en = 1; break;
                case 14: spawn_points = GameObject.FindGameObjectsWithTag("Spawn14");
                    enemySpawn.pl_num = Level_Design.tot_en24;  enemySpawn.pl1_num = Level_Design.totp1_24; enemySpawn.pl2_num = Level_Design.totp2_24; diff_en = 2; break;
                case 15: spawn_points = GameObject.FindGameObjectsWithTag("Spawn15");
                    enemySpawn.pl_num = Level_Design.tot_en25;  enemySpawn.pl1_num = Level_Design.totp1_25; enemySpawn.pl2_num = Level_Design.totp2_25; enemySpawn.pl3_num = Level_Design.totp3_25; diff_en = 3; break;
                case 16: spawn_points = GameObject.FindGameObjectsWithTag("Spawn16");
                    enemySpawn.pl_num = Level_Design.tot_en26;  enemySpawn.pl1_num = Level_Design.totp1_26; enemySpawn.pl2_num = Level_Design.totp2_26; enemySpawn.pl3_num = Level_Design.totp3_26; diff_en = 3; break;
                case 17: spawn_points = GameObject.FindGameObjectsWithTag("Spawn17");
                    enemySpawn.pl_num = Level_Design.tot_en27;  enemySpawn.pl1_num = Level_Design.totp1_27; enemySpawn.pl2_num = Level_Design.totp2_27; diff_en = 2; break;
                case 18: spawn_points = GameObject.FindGameObjectsWithTag("Spawn18");
                    enemySpawn.pl1_num = 999; enemySpawn.pl2_num = 999; enemySpawn.pl_num = 2000; diff_en = 2; break;
                case 19: spawn_points = GameObject.FindGameObjectsWithTag("Spawn19");
                    enemySpawn.pl1_num = 999; enemySpawn.pl2_num = 999; enemySpawn.pl_num = 2000; diff_en = 2; break;
                case 20: spawn_points = GameObject.FindGameObjectsWithTag("Spawn20");
                    // A pl2_num of 2 allows two triggered enemies. The first is due at min 1, sec
                    // 30, and spawn_en2 moves the second to min 1, sec 0.
                    enemySpawn.pl1_num = 999; enemySpawn.pl2_num = 2; enemySpawn.pl_num = 1000; sec = 30; min = 1; diff_en = 2; break;
                case 21: spawn_points = GameObject.FindGameObjectsWithTag("Spawn21");
                    enemySpawn.pl1_num = 15; enemySpawn.pl2_num = 15; enemySpawn.pl_num = 45; diff_en = 2; break;
                case 22: spawn_points = GameObject.FindGameObjectsWithTag("Spawn22");
                    enemySpawn.pl1_num = 7; enemySpawn.pl2_num = 13; enemySpawn.pl3_num = 13; enemySpawn.pl_num = 40; diff_en = 3; break;
                case 23: spawn_points = GameObject.FindGameObjectsWithTag("Spawn23");
                    enemySpawn.pl1_num = 999; enemySpawn.pl2_num = 999; enemySpawn.pl_num = 999; diff_en = 2; break;
                case 24: spawn_points = GameObject.FindGameObjectsWithTag("Spawn24");
                    enemySpawn.pl1_num = 15; enemySpawn.pl2_num = 17; enemySpawn.pl_num = 50; diff_en = 2; break;
                case 25: spawn_points = GameObject.FindGameObjectsWithTag("Spawn25");
                    enemySpawn.pl1_num = 12; enemySpawn.pl2_num = 13; enemySpawn.pl3_num = 12; enemySpawn.pl_num = 40; diff_en = 3; break;
                case 26: spawn_points = GameObject.FindGameObjectsWithTag("Spawn26");
                    enemySpawn.pl1_num = 20; enemySpawn.pl2_num = 21; enemySpawn.pl_num = 45; diff_en = 2; break;
                case 27: spawn_points = GameObject.FindGameObjectsWithTag("Spawn27");
                    enemySpawn.pl1_num = 12; enemySpawn.pl2_num = 13; enemySpawn.pl3_num = 10; enemySpawn.pl_num = 50; diff_en = 3; break;
                case 28: spawn_points = GameObject.FindGameObjectsWithTag("Spawn28");
                    enemySpawn.pl1_num = 6; enemySpawn.pl2_num = 8; enemySpawn.pl3_num = 8; enemySpawn.pl4_num = 8; enemySpawn.pl5_num = 9; enemySpawn.pl_num = 45; diff_en = 5; break;
                case 29: spawn_points = GameObject.FindGameObjectsWithTag("Spawn29");
                    enemySpawn.pl1_num = 999; enemySpawn.pl2_num = 999; enemySpawn.pl3_num = 999; enemySpawn.pl4_num = 999; enemySpawn.pl_num = 1000; diff_en = 4; break;
                case 30: spawn_points = GameObject.FindGameObjectsWithTag("Spawn30");
                    // Three triggered type-3 enemies, the first due at min 2, sec 10. spawn_en3
                    // then moves the trigger to 1:45 and after that to 1:20.
                    enemySpawn.pl1_num = 999; enemySpawn.pl2_num = 999; enemySpawn.pl3_num = 3; enemySpawn.pl_num = 1001; diff_en = 3; sec = 10; min = 2; break;
            }
            // Levels 10 and 20 count type 2 as the tracked type; level 30 counts type 3, matching
            // the types forced when gen_big is set.
            if (PlayerPrefs.GetInt("level") == 10 || PlayerPrefs.GetInt("level") == 20)
            {
                big_en_num = enemySpawn.pl2_num;
            }
            else if (PlayerPrefs.GetInt("level") == 30)
            {
                big_en_num = enemySpawn.pl3_num;
            }
            big_en_count = 0;
            Total_en_count = enemySpawn.pl_num;
            en_pool = GameObject.Find("EnemyPool").GetComponent<Enemy_Pool>();
        }
        else
        {
            // Tutorial: one enemy is built from the Resources prefab at this object's position and
            // kept inactive. Update later moves it to the Spawn_Tut point and shows it.
            tut_en_pos = GameObject.Find("Spawn_Tut").transform;
            tutorial_enemy = (GameObject)Resources.Load("(S)Mushroom");
            enemy = (GameObject)Instantiate(tutorial_enemy, transform.position, transform.rotation);
            enemy.SetActive(false);
        }
        // Picks the HUD heading and counter. World 3 overrides every level check below. Levels 10,
        // 20 and 30 count the tracked type; 12, 23 and 29 count hubs; 18 and 19 add a robot health
        // bar. All others show kills out of Total_en_count.
        if (PlayerPrefs.GetInt("World") == 3)
        {
            gamePlayGui_Script.instance.kills_Title.text = "kills";
            gamePlayGui_Script.instance.kills_count_lable.text = "" + Ray_cast.kills_count;
        }
        else if (PlayerPrefs.GetInt("level") == 10 || PlayerPrefs.GetInt("level") == 20 || PlayerPrefs.GetInt("level") == 30)
        {
            gamePlayGui_Script.instance.kills_Title.text = "Mr.Muglo";
            gamePlayGui_Script.instance.kills_count_lable.text = "" + big_en_count + "/" + big_en_num;
        }
        else if(PlayerPrefs.GetInt("level") == 12)
        {
            gamePlayGui_Script.instance.kills_Title.text = "hubs destroyed";
            gamePlayGui_Script.instance.kills_count_lable.text = "" + Ray_cast.hub_count + "/" + Ray_cast.hub_dest_count;
        }
        else if (PlayerPrefs.GetInt("level") == 18 || PlayerPrefs.GetInt("level") == 19)
        {
            gamePlayGui_Script.instance.kills_Title.text = "kills";
            gamePlayGui_Script.instance.kills_count_lable.text = "" + Ray_cast.kills_count;
            // fillAmount runs from 0 to 1, so health is read against a full value of 200; for
            // example, 150 gives 0.75.
            gamePlayGui_Script.instance.RoboHealthSprite.fillAmount = Robo_Walk.robo_health / 200f;
        }
        else if (PlayerPrefs.GetInt("level") == 23 || PlayerPrefs.GetInt("level") == 29)
        {
            gamePlayGui_Script.instance.kills_Title.text = "HUBS DESTROYED";
            gamePlayGui_Script.instance.kills_count_lable.text = "" + Ray_cast.hub_count + "/" + Ray_cast.hub_dest_count;
        }
        else
        {
            gamePlayGui_Script.instance.kills_Title.text = "kills";
            gamePlayGui_Script.instance.kills_count_lable.text = "" + Ray_cast.kills_count + "/" + Spawn_Enemy.Total_en_count;
        }
    }

    // Update is called once per frame
    void Update()
    {
        big_enemy_ = big_en_count;
        // Spawning advances only outside the tutorial, while PauseScr.z_time is 1, Ray_cast.last
        // is not 1 and Timer_Player.st_game is true. Otherwise nothing changes, Spawn_Time
        // included.
        if (Ray_cast.tutorial == false)
        {
            if (PauseScr.z_time == 1 && Ray_cast.last != 1)
            {
                total_Enemies = enemySpawn.pl_count;
                if (Timer_Player.st_game == true)
                {
                    // Fires once on level 5 when a single kill remains. For example, with pl_num
                    // 20 it fires at 19 kills.
                    if(Ray_cast.levell == 5 && Ray_cast.kills_count == enemySpawn.pl_num - 1 && !once_last)
                    {
                        last_mush = true;
                        once_last = true;
                    }
                    // While exactly two kills remain (38 of 40, say), this re-raises last_enter
                    // every frame. Each spawn_enN clears it, but it returns on the next frame, so
                    // spawns keep bypassing the caps until the kill count changes.
                    if (Ray_cast.kills_count == enemySpawn.pl_num - 2)
                    {
                        last_enter = true;
                    }
                    if (enemySpawn.pl_count == enemySpawn.pl_num - 1)
                    {
                    }
                     
                    // While once_big is false, gen_big and last_enter are raised every frame that
                    // the timer shows minute min with seconds at or below sec. The triggered spawn
                    // then clears gen_big and either moves sec and min out of the current window
                    // or sets once_big.
                    if (Ray_cast.levell == 10 || Ray_cast.levell == 20 || Ray_cast.levell == 30)
                    {
                        big_en = true;
                        if (Timer_Player.seconds <= sec && Timer_Player.minutes == min && !once_big)
                        {
                            gen_big = true;
                            last_enter = true;
                        }
                    }
                    else
                    {
                        // On every other level both flags stay off, so the trigger path is never
                        // used.
                        big_en = false;
                        gen_big = false; 
                    }


                    // With one kill left the counted spawns restart from zero, so the
                    // enemyOnScreen part of the gate is open again.
                    if (Ray_cast.kills_count == enemySpawn.pl_num - 1)
                    {
                        enemy_num = 0;
                    }
                    // diff_en selects how many types take part. Every case has the same shape:
                    // pass the gate, choose a type, then either wait out the interval and spawn
                    // that type, or mark the type used up if its limit is reached.
                    switch (diff_en)
                    {
                        case 1:

                            // The gate needs fewer than enemyOnScreen counted spawns and fewer
                            // than pl_num-1 spawns made, unless last_enter or last_mush opens it.
                            // With pl_num 40, normal spawning stops at pl_count 39, leaving the
                            // final enemy to last_enter.
                            if ((enemy_num < enemyOnScreen && enemySpawn.pl_count < enemySpawn.pl_num - 1) || last_enter || last_mush)
                            {
                                // && binds tighter than ||, so this means (type 1 below its limit
                                // and spawn set) or last_mush.
                                if (enemySpawn.pl1_count < enemySpawn.pl1_num && spawn || last_mush)
                                {
                                    // The level-5 final enemy is type 2 and skips the interval.
                                    if (last_mush == true && Ray_cast.levell == 5)
                                    {
                                        spawn_en2();
                                        last_mush = false;
                                    }
                                    else
                                    {
                                        // Spawn_Time grows by frame time until it reaches sp_time.
                                        // On the very first pass sp_time is swapped from its start
                                        // value to spn_time (2 becomes 0.5, say), so a spawn then
                                        // follows about half a second of gated play after each
                                        // reset.
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en1();
                                        }
                                    }
                                }
                            }
                            break;
                        case 2:
                            // Same gate as the single-type case, without the last_mush opening.
                            if ((enemy_num < enemyOnScreen && enemySpawn.pl_count < enemySpawn.pl_num - 1) || last_enter)
                            {
                                // On the trigger levels the roll is fixed. A roll of 1 always
                                // picks type 1; 26, which is above Total_Random / 2, picks type 2,
                                // the tracked type on levels 10 and 20.
                                if (big_en == true)
                                {
                                    if (gen_big == false)
                                    {
                                        rand_enemy = 1;
                                    }
                                    else
                                    {
                                        rand_enemy = 26;
                                    }
                                }
                                else
                                {
                                    // Random.Range with ints excludes its maximum, so this yields
                                    // 1 to 49. That gives 25 values for type 1 and 24 for type 2.
                                    rand_enemy = Random.Range(1, Total_Random);
                                }
                                // A type-1 roll falls through to type 2 once one is false, so
                                // after type 1 runs out every spawn is type 2. A type-2 roll with
                                // two false spawns nothing that frame.
                                if (rand_enemy <= Total_Random / 2 && one == true)
                                {
                                    if (enemySpawn.pl1_count < enemySpawn.pl1_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en1();  
                                        }
                                    }
                                    else
                                    {
                                        // A type is marked used up only when a roll lands on it
                                        // after its limit. That frame spawns nothing, and the roll
                                        // is repeated next frame.
                                        one = false;
                                    }
                                }
                                else if (two == true)
                                {
                                    if (enemySpawn.pl2_count < enemySpawn.pl2_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en2();  
                                        }
                                    }
                                    else
                                    {
                                        two = false;
                                    }
                                }
                            }
                            break;
                        case 3:
                            if ((enemy_num < enemyOnScreen && enemySpawn.pl_count < enemySpawn.pl_num - 1) || last_enter)
                            {
                                // Level 30 path. Until the trigger only types 1 and 2 are rolled,
                                // since Random.Range(1, 3) yields 1 or 2. At the trigger, type 3
                                // (the counted type there) is forced.
                                if(big_en == true)
                                {
                                    if (gen_big == false)
                                    {
                                        rand_enemy = Random.Range(1, 3);
                                    }
                                    else
                                    {
                                        rand_enemy = 3;
                                    }
                                }
                                else
                                {
                                    // Yields 1, 2 or 3 with equal chance. Unlike the two-type
                                    // case, a roll on a used-up type does not fall through; it
                                    // spawns nothing until a later frame rolls an available type.
                                    rand_enemy = Random.Range(1, 4);
                                }
                                if ( rand_enemy == 1 && one == true)
                                {
                                    if (enemySpawn.pl1_count < enemySpawn.pl1_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en1();  
                                        }
                                    }
                                    else
                                    {
                                        one = false;
                                    }
                                }
                                else if (rand_enemy  == 2 && two == true)
                                {
                                    if (enemySpawn.pl2_count < enemySpawn.pl2_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en2();  
                                        }
                                    }
                                    else
                                    {
                                        two = false;
                                    }
                                }
                                else if (rand_enemy  == 3 && three == true)
                                {
                                    if (enemySpawn.pl3_count < enemySpawn.pl3_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en3();  
                                        }
                                    }
                                    else
                                    {
                                        three = false;
                                    }
                                }
                            }
                            break;
                        case 4:
                            if ((enemy_num < enemyOnScreen && enemySpawn.pl_count < enemySpawn.pl_num - 1) || last_enter)
                            {
                                // Random.Range(1, 5) yields 1 to 4; this case has no trigger
                                // handling.
                                rand_enemy = Random.Range(1, 5);
                                if (rand_enemy == 1 && one == true)
                                {
                                    if (enemySpawn.pl1_count < enemySpawn.pl1_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en1();  
                                        }
                                    }
                                    else
                                    {
                                        one = false;
                                    }
                                }
                                else if (rand_enemy == 2 && two == true)
                                {
                                    if (enemySpawn.pl2_count < enemySpawn.pl2_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en2();  
                                        }
                                    }
                                    else
                                    {
                                        two = false;
                                    }
                                }
                                else if (rand_enemy == 3 && three == true)
                                {
                                    if (enemySpawn.pl3_count < enemySpawn.pl3_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en3();  
                                        }

                                    }
                                    else
                                    {
                                        three = false;
                                    }
                                }
                                else if (rand_enemy == 4 && four == true)
                                {
                                    if (enemySpawn.pl4_count < enemySpawn.pl4_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en4();  
                                        }
                                    }
                                    else
                                    {
                                        four = false;
                                    }
                                }
                            }
                            break;
                        case 5:
                            if ((enemy_num < enemyOnScreen && enemySpawn.pl_count < enemySpawn.pl_num - 1) || last_enter)
                            {
                                // Random.Range(1, 6) yields 1 to 5. Level 28 is the one level that
                                // sets diff_en to 5.
                                rand_enemy = Random.Range(1, 6);
                                if (rand_enemy == 1 && one == true)
                                {
                                    if (enemySpawn.pl1_count < enemySpawn.pl1_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en1();  
                                        }
                                    }
                                    else
                                    {
                                        one = false;
                                    }
                                }
                                else if (rand_enemy == 2 && two == true)
                                {
                                    if (enemySpawn.pl2_count < enemySpawn.pl2_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en2();  
                                        }
                                    }
                                    else
                                    {
                                        two = false;
                                    }
                                }
                                else if (rand_enemy == 3 && three == true)
                                {
                                    if (enemySpawn.pl3_count < enemySpawn.pl3_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en3();  
                                        }
                                    }
                                    else
                                    {
                                        three = false;
                                    }
                                }
                                else if (rand_enemy == 4 && four == true)
                                {
                                    if (enemySpawn.pl4_count < enemySpawn.pl4_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en4();  
                                        }
                                    }
                                    else
                                    {
                                        four = false;
                                    }
                                }
                                else if (rand_enemy == 5 && five == true)
                                {
                                    if (enemySpawn.pl5_count < enemySpawn.pl5_num)
                                    {
                                        if (Spawn_Time < sp_time)
                                        {
                                            if (first_en == false)
                                            {
                                                sp_time = spn_time;
                                                first_en = true;
                                            }
                                            Spawn_Time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            spawn_en5();  
                                        }
                                    }
                                    else
                                    {
                                        five = false;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }
        else if (spawn_tutorial_en == true && tut_en_once == false)
        {
            tut_en_once = true;
            enemy.transform.position = tut_en_pos.transform.position;
            enemy.SetActive(true);
        }
    }

    /// <summary>
    /// Spawns a type-1 enemy. It clears last_enter so one bypass yields one spawn, takes an enemy
    /// from the pool at a random point, and counts it toward type 1, the total and the on-screen
    /// cap. It then restarts the interval. Only this type also enables the point's Spawn_Crack,
    /// zeroes sp_en_timer.gen_time and clears spawn.
    /// </summary>
    public void spawn_en1()
    {
        if(last_enter == true)
        {
            last_enter = false;
        }
        // Random.Range(0, Length) yields 0 to Length-1, a valid index whenever spawn_points has at
        // least one entry.
        random_spawn = Random.Range(0, spawn_points.Length);
        spawn_points[random_spawn].GetComponent<Spawn_Crack>().enabled = true;
        en_pool.en_inst(spawn_points[random_spawn].transform, 1);
        enemySpawn.pl1_count++;
        enemySpawn.pl_count++;
        Spawn_Time = 0;
        sp_en_timer.gen_time = 0;
        spawn = false;
        enemy_num++;
    }
    /// <summary>
    /// Spawns a type-2 enemy with the same bookkeeping as spawn_en1. If this spawn answered a
    /// trigger, it then either moves the trigger time or ends triggering with once_big.
    /// </summary>
    public void spawn_en2()
    {
        if (last_enter == true)
        {
            last_enter = false;
        }
        random_spawn = Random.Range(0, spawn_points.Length);
        en_pool.en_inst(spawn_points[random_spawn].transform, 2);
        enemySpawn.pl2_count++;
        enemySpawn.pl_count++;
        Spawn_Time = 0;
        enemy_num++;
        // Level 10 has a single triggered enemy, so the first one ends the schedule.
        if (big_en == true && gen_big == true && Ray_cast.levell == 10)
        {
            gen_big = false;
            once_big = true;
        }
        else if (big_en == true && gen_big == true && Ray_cast.levell == 20)
        {
            // pl2_count has already been raised, so a value below 2 means this was the first one,
            // and the next trigger moves to min 1, sec 0. From the second on, once_big stops
            // further triggers.
            if (enemySpawn.pl2_count < 2)
            {
                gen_big = false;
                sec = 0;
                min = 1;
            }
            else
            {
                gen_big = false;
                once_big = true;
            }
        }
        else if (big_en == true && gen_big == true && Ray_cast.levell == 30)
        {
            // Three-step schedule by the raised count: 1 moves the trigger to 1:45, 2 moves it to
            // 1:20, and 3 or more ends it.
            if (enemySpawn.pl2_count < 2)
            {
                gen_big = false;
                sec = 45;
                min = 1;
            }
            else if(enemySpawn.pl2_count == 2)
            {
                gen_big = false;
                sec = 20;
                min = 1;
            }
            else
            {
                gen_big = false;
                once_big = true;
            }
        }
    }
    /// <summary>
    /// Spawns a type-3 enemy with the shared bookkeeping. On level 30 this type is the forced one,
    /// so its trigger schedule advances here.
    /// </summary>
    public void spawn_en3()
    {
        if (last_enter == true)
        {
            last_enter = false;
        }
        random_spawn = Random.Range(0, spawn_points.Length);
        en_pool.en_inst(spawn_points[random_spawn].transform, 3);
        enemySpawn.pl3_count++;
        enemySpawn.pl_count++;
        Spawn_Time = 0;
        enemy_num++;
        // Worked through level 30: after the first spawn the trigger moves from 2:10 to 1:45,
        // after the second to 1:20, and after the third once_big ends it.
        if (big_en == true && gen_big == true && Ray_cast.levell == 30)
        {
            if (enemySpawn.pl3_count < 2)
            {
                gen_big = false;
                sec = 45;
                min = 1;
            }
            else if (enemySpawn.pl3_count == 2)
            {
                gen_big = false;
                sec = 20;
                min = 1;
            }
            else
            {
                gen_big = false;
                once_big = true;
            }
        }
    }
    /// <summary>
    /// Type-4 spawn with only the shared bookkeeping: pool request, counts, interval reset and
    /// on-screen tally.
    /// </summary>
    public void spawn_en4()
    {
        if (last_enter == true)
        {
            last_enter = false;
        }
        random_spawn = Random.Range(0, spawn_points.Length);
        en_pool.en_inst(spawn_points[random_spawn].transform, 4);
        enemySpawn.pl4_count++;
        enemySpawn.pl_count++;
        Spawn_Time = 0;
        enemy_num++;
    }
    /// <summary>
    /// Type-5 spawn, bookkeeping as for type 4; only the five-type case reaches it.
    /// </summary>
    public void spawn_en5()
    {
        if (last_enter == true)
        {
            last_enter = false;
        }
        random_spawn = Random.Range(0, spawn_points.Length);
        en_pool.en_inst(spawn_points[random_spawn].transform, 5);
        enemySpawn.pl5_count++;
        enemySpawn.pl_count++;
        Spawn_Time = 0;
        enemy_num++;
    }

    public void spawn_smallTree()
    {

    }

    
}
