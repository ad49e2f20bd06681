/*
 * Moves a projectile each frame, retires it by distance or by time, and applies its hit effects.
 * Awake reads the equipped weapon from PlayerPrefs and the bullet's clone name to set range,
 * damage and whether the bullet expires on a timer. OnEnable resets the travel counters each time
 * the object is enabled and, in world 3, picks a speed from the active gun and the wave count.
 * Update moves the bullet along an axis chosen by its clone name and deactivates it once its range
 * or lifetime is used up. OnTriggerEnter stops it on environment, player and robot contacts,
 * spawns particles and lowers Ray_cast.health or Robo_Walk.robo_health.
 */
using UnityEngine;

public class MoveFast2 : MonoBehaviour
{
    public GameObject coin, shot_particle;
    public GameObject Spawn_Pos_Hit;
    public Ray_cast ray_scr;
    public GameObject Player, bullet_pool;
    Rigidbody Clone_particle;
    public GameObject cube;
    public Vector3 start_pos, end_pos;
    public GameObject particle, en_particle, powerrr, time_inc;
    public int rand_power, kill_count, CHECK, world,level;
    public float bullet_speed, bullet_range, FastBulletSpeed, SlowBulletSpeed, bullet_distance, bullet_destroyTime,destroy_time;
    public bool en_bullet, reset_bull;
    public bool blaster_bullet;
    public GameObject ZombiePlayer;
    public float timer;
    public float bullet_power;
    public Area_coll area;
    public Particles_PlaceHolder particles;
    public Transform tempProps;
    public static bool Enemey2_hit_sound;

    GameObject Environment_hit_sound;

    public static bool IsHealthReduce = false;
    public static bool IsFastBullet = false;
    public static bool IsSlowBullet = false;

    public Enemy_Powers en_Powers;
    public Blood_Splatter bl_spl;
    
    public delegate void fast2();

    /// <summary>
    /// Raised when an enemy bullet hits the player; because it is static, every bullet shares one
    /// subscriber list.
    /// </summary>
    public static event fast2 hitAttack1;
    void Awake()
    {

        blaster_bullet = false;
        en_Powers = GameObject.Find("Enemy_Powers").GetComponent<Enemy_Powers>();
        particles = GameObject.Find("Particle_PlaceHolder1").GetComponent<Particles_PlaceHolder>();
        shot_particle = particles.Pl_rangeHit;

        // The first weapon key equal to 1 decides, checked in the order Equip1, Equip2, Equip3.
        // Equip1 (10 units, 0.3 s) and Equip2 (8 units, 0.2 s) make blaster bullets that expire on
        // a timer rather than by distance.
        if (PlayerPrefs.GetInt("Weapen_Equip1") == 1)
        {
            bullet_range = 10;
            blaster_bullet = true;
            destroy_time = 0.3f;
        }
        else if (PlayerPrefs.GetInt("Weapen_Equip2") == 1)
        {
            bullet_range = 8;
            blaster_bullet = true;
            destroy_time = 0.2f;
        }
        else if (PlayerPrefs.GetInt("Weapen_Equip3") == 1)
        {
            bullet_range = 15;
        }
        else if (gameObject.name != "Tree_Particle(Clone)")
        {
            bullet_range = 15;
        }
        else
        {
            bullet_range = 2f;
        }
        bullet_pool = GameObject.Find("GunCube3");

        // Enemy bullet clones then override damage and range by name; names not listed here keep
        // the weapon-based range and whatever bullet_power they already had.
        if (PlayerPrefs.GetInt("World") != 3)
        {
            switch (gameObject.name)
            {
                case "Corn_Bullet(Clone)":
                    // On levels 18 and 19 corn bullets keep their damage but reach only 5 units.
                    if (Ray_cast.levell != 18 && Ray_cast.levell != 19)
                    {
                        bullet_power = en_Powers.corn_Damage;
                        bullet_range = en_Powers.cornBullet_Range;
                    }
                    else
                    {
                        bullet_power = en_Powers.corn_Damage;
                        bullet_range = 5;
                    }
                    break;
                case "CJ_Bullet(Clone)":

                    bullet_power = en_Powers.CJ_Damage;
                    bullet_range = en_Powers.CJBullet_Range;
                    break;
                case "DL_Bullet(Clone)":
                    bullet_power = en_Powers.DL_Damage;
                    bullet_range = en_Powers.DLBullet_Range;
                    break;
                case "Gobi_Bullet(Clone)":
                    bullet_power = en_Powers.Gobi_Damage;
                    bullet_range = en_Powers.gobiBullet_Range;
                    break;
                case "Heli_Bullet(Clone)":
                    bullet_power = en_Powers.Heli_Damage;
                    bullet_range = en_Powers.HeliBullet_Range;
                    break;
                case "BigMushroom_Bullet(Clone)":
                    // BigMushroom bullets get fixed damage, 20 on level 20 and 10 elsewhere, and
                    // keep the range chosen above.
                    if (PlayerPrefs.GetInt("level") == 20)
                    {
                        bullet_power = 20.0f;
                    }
                    else
                    {
                        bullet_power = 10.0f;
                    }
                    break;
            }
        }

        // World 3 uses the 1-suffixed damage values with the same ranges; BigMushroom bullets get
        // no override here.
        if (PlayerPrefs.GetInt("World") == 3)
        {
            switch (gameObject.name)
            {
                case "Corn_Bullet(Clone)":
                    bullet_power = en_Powers.corn_Damage1;
                    bullet_range = en_Powers.cornBullet_Range;
                    break;
                case "CJ_Bullet(Clone)":
                    bullet_power = en_Powers.CJ_Damage1;
                    bullet_range = en_Powers.CJBullet_Range;
                    break;
                case "DL_Bullet(Clone)":
                    bullet_power = en_Powers.DL_Damage1;
                    bullet_range = en_Powers.DLBullet_Range;
                    break;
                case "Gobi_Bullet(Clone)":
                    bullet_power = en_Powers.Gobi_Damage1;
                    bullet_range = en_Powers.gobiBullet_Range;
                    break;
                case "Heli_Bullet(Clone)":
                    bullet_power = en_Powers.Heli_Damage1;
                    bullet_range = en_Powers.HeliBullet_Range;
                    break;
            }
        }
    }

    void Start()
    {

        if (PlayerPrefs.GetInt("World") == 3)
        {
            area = GameObject.Find("Area_Decider").GetComponent<Area_coll>();
        }

        // Unity runs the first OnEnable before Start, so that first OnEnable reads world before it
        // holds the stored value.
        world = PlayerPrefs.GetInt("World");
        level = PlayerPrefs.GetInt("level");

        en_particle = particles.Env_Hit;
        ZombiePlayer = GameObject.FindGameObjectWithTag("zombiePlayer");

        GetComponent<Collider>().enabled = true;
        reset_bull = false;
        start_pos = gameObject.transform.position;

        Player = GameObject.FindGameObjectWithTag("Player");
        // ray_scr is fetched only while the player still has health; otherwise it stays unset.
        if (Ray_cast.health > 0)
        {
            ray_scr = Player.GetComponent<Ray_cast>();
        }
        bl_spl = GameObject.Find("Blood_Splatterz").GetComponent<Blood_Splatter>();
   }
    void OnEnable()
    {

        if (world == 3)
        {
            area = GameObject.Find("Area_Decider").GetComponent<Area_coll>();
          }
        // Zeroing the timer and distance and moving the origin to the current position makes each
        // new flight measure its range from where it starts.
        bullet_destroyTime = 0.0f;
        bullet_distance = 0.0f;
        start_pos = transform.position;
        end_pos = start_pos;
        CHECK++;



        if (world == 3)
        {
            // Sets the speed for each gun and wave. With gun0 alone, Photon bullets fly at 20
            // during waves 3 to 6 and at 30 during waves 7 and 8. With gun1 alone they fly at 30
            // after wave 2. Every other case gets 20. Outside world 3 the speed is never changed
            // here.
            if (active_check.gun1 && area.wavecount > 2 && gameObject.name == "Photon_Bullet(Clone)" && !active_check.gun0)
            {
                bullet_speed = 30f;
            }
            else if (active_check.gun0 && area.wavecount > 2 && area.wavecount < 7 && gameObject.name == "Photon_Bullet(Clone)" && !active_check.gun1)
            {
                bullet_speed = 20f;
            }
            else if (active_check.gun0 && area.wavecount > 6 && area.wavecount < 9 && gameObject.name == "Photon_Bullet(Clone)" && !active_check.gun1)
            {
                bullet_speed = 30f;
            }
            else if (active_check.gun2 && area.wavecount > 8 && area.wavecount < 11 && gameObject.name == "Bullet(Clone)" && !active_check.gun0)
            {
                bullet_speed = 20f;
            }
            else
                bullet_speed = 20f;
        }
    }
    void OnDisable()
    {
        bullet_distance = 0.0f;
    }
    void Update()
    {
        // Bullet clones move along local Y, PhotonChaos clones along local X and all others along
        // local Z, at bullet_speed units per second.
        if (gameObject.name == "Bullet(Clone)")
        {
            transform.Translate(new Vector3(0, bullet_speed * Time.deltaTime, 0));
        }
        else if (gameObject.name == "PhotonChaos_Bullet(Clone)")
        {
            transform.Translate(new Vector3(bullet_speed * Time.deltaTime, 0, 0));
        }
        else
        {
            transform.Translate(new Vector3(0, 0, bullet_speed * Time.deltaTime));
        }
        // Range-limited bullets measure straight-line distance from their enable position; for
        // example, a range of 15 at speed 20 ends after about 0.75 s.
        if (!blaster_bullet)
        {
            end_pos = transform.position;
            bullet_distance = Vector3.Distance(start_pos, end_pos);
            if (bullet_distance >= bullet_range)
            {
                // Tree_Particle clones are not deactivated; this script turns itself off and
                // particle_destroy takes over the object.
                if (gameObject.name == "Tree_Particle(Clone)")
                {
                    enabled = false;
                    gameObject.GetComponent<particle_destroy>().enabled = true;
                }
                else
                {
                    reset_bull = false;
                    gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // Blaster bullets ignore distance and are deactivated once destroy_time seconds (0.3
            // or 0.2) have built up.
            if (bullet_destroyTime < destroy_time)
                bullet_destroyTime += Time.deltaTime;
            else
                gameObject.SetActive(false);

        }
    }

    void OnTriggerEnter(Collider col)
    {
        // Player bullets (en_bullet false) react only to the environment here; enemy bullets also
        // react to the player.
        if (!en_bullet)
        {
            if (col.gameObject.tag == "Environment")
            {
                Instantiate(en_particle, transform.position, col.transform.rotation);
                tempProps = col.GetComponent<Collider>().gameObject.transform;

                gameObject.SetActive(false);
            }
        }else
        {
            if (col.gameObject.tag == "Environment")
            {
                Instantiate(en_particle, transform.position, col.transform.rotation);
                tempProps = col.GetComponent<Collider>().gameObject.transform;
                gameObject.SetActive(false);
            }

            if (col.tag == "Player")
            {
                 Enemey2_hit_sound = true;

                hitAttack1();
                DemoDualStickShooterCharaCS.hit1 = true;

                if (!bl_spl.blood_sp)
                {
                    bl_spl.blood_sp = true;
                }
                DemoDualStickShooterCharaCS.attack_anim = true;

                Instantiate(shot_particle, gameObject.transform.position, Quaternion.identity);
                // Damage is the bullet_power chosen in Awake; for example, a BigMushroom bullet on
                // level 20 removes 20.
                Ray_cast.health = Ray_cast.health - bullet_power;
                gameObject.SetActive(false);
            }
        }
        // Robot contact applies to player and enemy bullets alike. Only bullets tagged en_bullet
        // take 2 off the robot's health, but every bullet refreshes the health bar as a fraction
        // of 200 (150 health gives 0.75) and is consumed.
        if (col.tag == "Robot")
        {
            if (gameObject.tag == "en_bullet")
            {
                Robo_Walk.robo_health = Robo_Walk.robo_health - 2f;
            }
            gamePlayGui_Script.instance.RoboHealthSprite.fillAmount = Robo_Walk.robo_health / 200;

            Instantiate(en_particle, transform.position, col.transform.rotation);
            gameObject.SetActive(false);
        }
    }
}
