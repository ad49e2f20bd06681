/*
 * Tracks bullet damage on an enemy hub and removes the hub once enough damage has landed. Start
 * reads the saved level and decides whether the hub is active in that level. It also sets the
 * shared destroy target on Ray_cast and shows the destroyed-hubs counter. OnTriggerEnter hides
 * each bullet, adds its power to shot_count and shrinks the health bar. A hit that arrives after
 * shot_count has reached no_shots counts the hub once in Ray_cast.hub_count and, on the non-spawn
 * path, hides the hub with a blast. Update keeps the health bar facing the camera and plays out
 * spawned hubs through the animator.
 */
using UnityEngine;

public class En_hub_Destruction : MonoBehaviour
{
    /// <summary>
    /// no_shots is the damage needed and is not set in this class; shot_count adds up bullet power,
    /// and rem_shot counts down from no_shots for the health bar.
    /// </summary>
    public int shot_count, no_shots, rem_shot, level;
    public GameObject Player, Blast_Particle, hub_hit_particle, arrow;
    public GameObject Health_Bar, Health_Reduce;
    public Enemy_spwn_point enemySpawn;
    public float scale_fac, orig_scale;
    public float timer, temp_Timer;
    public Ray_cast ray_scr;
    public bool once;
    public SpawnHub_Manager spwn_manager;
    public Transform lookCam;
    /// <summary>
    /// Static, so every hub shares it; each hub's Start sets it back to false.
    /// </summary>
    public static bool hub_destroy;
    public Animator hub_anim;
    public bool blastHub_win;

    void Start()
    {
        level = PlayerPrefs.GetInt("level");

        hub_anim = GetComponent<Animator>();

        // Seconds that Update waits before it moves a spawned hub's animation on; temp_Timer
        // counts up toward this value.
        timer = 2.0f;

        if (PlayerPrefs.GetInt("level") == 4)
        {
            // Only level 4 looks up the spawn manager, so spwn_manager stays null on every other
            // level.
            spwn_manager = GameObject.Find("SpawnHub_Manager").GetComponent<SpawnHub_Manager>();
        }

        hub_destroy = false;



        enemySpawn = GameObject.Find("EnemySpawn").GetComponent<Enemy_spwn_point>();
        Player = GameObject.FindGameObjectWithTag("Player");
        arrow = GameObject.Find("arrow");
        // ray_scr is only fetched while the shared player health is above zero.
        if (Ray_cast.health > 0)
        {
            ray_scr = Player.GetComponent<Ray_cast>();
        }

        // Hubs stay active on the listed levels. Levels 12, 23 and 29 also mark a blast-hubs win
        // and set how many hubs Ray_cast must count (3, 3 and 5). Every other level hides the hub.
        if(PlayerPrefs.GetInt("level") == 4 || PlayerPrefs.GetInt("level") == 6
            || PlayerPrefs.GetInt("level") == 14 || PlayerPrefs.GetInt("level") == 15
            || PlayerPrefs.GetInt("level") == 24)
        {
            gameObject.SetActive(true);
            blastHub_win = false;
        }
        else if (PlayerPrefs.GetInt("level") == 12)
        {
            gameObject.SetActive(true);
            blastHub_win = true;
            Ray_cast.hub_dest_count = 3;
        }
        else if (PlayerPrefs.GetInt("level") == 23)
        {
            gameObject.SetActive(true);
            blastHub_win = true;
            Ray_cast.hub_dest_count = 3;
        }
        else if (PlayerPrefs.GetInt("level") == 29)
        {
            gameObject.SetActive(true);
            blastHub_win = true;
            Ray_cast.hub_dest_count = 5;
        }
        else
        {
            gameObject.SetActive(false);
            blastHub_win = false;                      
        }     
        
        if(PlayerPrefs.GetInt("level") == 12)
        {
            active_check.en_hub_dest = true;          
        }

        orig_scale = 2.6f;
        // rem_shot starts full, so no_shots must already hold its value before Start runs.
        rem_shot = no_shots;
        once = false;

        lookCam = GameObject.Find("Main Camera").transform;

        // Shows the count as destroyed over target, for example 0/3 on level 12.
        if (PlayerPrefs.GetInt("level") == 12)
        {
            gamePlayGui_Script.instance.kills_Title.text = "HUBS DESTROYED";
            gamePlayGui_Script.instance.kills_count_lable.text = "" + Ray_cast.hub_count + "/" + Ray_cast.hub_dest_count;

        }
        else if (PlayerPrefs.GetInt("level") == 23 || PlayerPrefs.GetInt("level") == 29)
        {
            gamePlayGui_Script.instance.kills_Title.text = "HUBS DESTROYED";
            gamePlayGui_Script.instance.kills_count_lable.text = "" + Ray_cast.hub_count + "/" +
                                                                Ray_cast.hub_dest_count;
        }
    }

    void Update()
    {
        if (Health_Bar != null)
        {
            Health_Bar.transform.LookAt(lookCam);
        }

        // For spawned hubs, once timer seconds have passed, the destroy bool moves the animator
        // from Finished to Destroy, and the object hides when Destroy is reached. Nothing here
        // resets temp_Timer, so the wait happens only once.
        if (Ray_cast.spawn_Hub && gameObject.GetComponent<Spawn_Hub>().spawned)
        {
            if (temp_Timer < timer)
            {
                temp_Timer += Time.deltaTime;
            }
            else
            {
                if (hub_anim.GetCurrentAnimatorStateInfo(0).IsName("Finished"))
                {
                    hub_anim.SetBool("destroy", true);
                }

                if (hub_anim.GetCurrentAnimatorStateInfo(0).IsName("Destroy"))
                {
                    gameObject.SetActive(false);
                }
            }
        }         
    }

    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "bullet")
        {
            // The bullet is hidden on every hit, before its damage is judged.
            Col.gameObject.SetActive(false);
            if (Ray_cast.spawn_Hub)
            {
                if (gameObject.GetComponent<Spawn_Hub>().spawned)
                {
                    // The threshold is checked before this bullet's power is added, so the hub
                    // only reacts on the hit after shot_count reaches no_shots.
                    if (shot_count >= no_shots)
                    {                       
                        if (PlayerPrefs.GetInt("level") == 4 && !gameObject.GetComponent<Spawn_Hub>().spawned)
                        {
                            spwn_manager.temp_count -= 1;
                        }
                        En_Spawn.enemy_hub = false;
                        // once keeps hub_count from rising more than once per hub, since more
                        // bullets can still hit it.
                        if (!once)
                        {
                            once = true;
                            Ray_cast.hub_count++;
                        }

                        active_check.en_hub_dest = false;
                    }
                    else
                    {
                        // bullet_power is cut to an int, so a power of 2.7 adds 2.
                        shot_count += (int)Col.gameObject.GetComponent<MoveFast2>().bullet_power;
                        Instantiate(hub_hit_particle, Col.transform.position, Quaternion.identity);
                    }
                }
                else
                {
                    // A hub that has not spawned only shows a hit effect and takes no damage.
                    Instantiate(hub_hit_particle, Col.transform.position, Quaternion.identity);
                }
            }
            else
            {
                // Without spawned hubs, reaching the threshold counts the hub and refreshes the
                // label, then hides the hub and spawns the blast at its position.
                if (shot_count >= no_shots)
                {
                    if (!once)
                    {
                        once = true;
                        Ray_cast.hub_count++;
                        if (level == 12)
                        {
                            gamePlayGui_Script.instance.kills_Title.text = "HUBS DESTROYED";
                            gamePlayGui_Script.instance.kills_count_lable.text = ""
                                + Ray_cast.hub_count + "/" + Ray_cast.hub_dest_count;
                        }
                        else if (level == 23 || level == 29)
                        {
                            gamePlayGui_Script.instance.kills_Title.text = "HUBS DESTROYED";
                            gamePlayGui_Script.instance.kills_count_lable.text = ""
                                + Ray_cast.hub_count + "/" + Ray_cast.hub_dest_count;
                        }
                    }

                    if (Ray_cast.levell == 4 && !gameObject.GetComponent<Spawn_Hub>().spawned)
                    {
                        spwn_manager.temp_count -= 1;
                    }
                    En_Spawn.enemy_hub = false;
                    gameObject.SetActive(false);
                    Instantiate(Blast_Particle, transform.position, Quaternion.identity);
                    active_check.en_hub_dest = false;

                }
                else
                {
                    shot_count += (int)Col.gameObject.GetComponent<MoveFast2>().bullet_power;
                    Instantiate(hub_hit_particle, Col.transform.position, Quaternion.identity);

                    if (Health_Bar != null)
                    {
                        // Bar updates stop once its x scale has reached 0.
                        if (Health_Reduce.transform.localScale.x > 0)
                        {

                            // The bar's width follows the remaining shots. With orig_scale 2.6,
                            // no_shots 10 and rem_shot 10, a power-3 bullet leaves rem_shot at 7
                            // and gives a scale of 2.6*7/10 = 1.82. Max keeps rem_shot from going
                            // below zero.
                            rem_shot = Mathf.Max(rem_shot - (int)Col.gameObject.GetComponent<MoveFast2>().bullet_power, 0);
                            scale_fac = (orig_scale * rem_shot) / no_shots;
                            Health_Reduce.transform.localScale = new Vector3(scale_fac, Health_Reduce.transform.localScale.y,
                                                                                        Health_Reduce.transform.localScale.z);
                        }

                    }
                }
            }
        }
    }
}
