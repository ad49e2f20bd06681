/*
 * Moves an escort robot along a list of waypoints on levels 18 and 19 and deactivates it on any
 * other level. Awake chooses by the saved level, and Start places the robot at that level's spawn
 * point and appends that level's waypoints to target_points. Update moves toward
 * target_points[count] only while PauseScr.z_time is 1, the level timer has started, and both the
 * player and the robot have health left. Reaching the last waypoint sets home_reached along with
 * Ray_cast's won_level, last and sec_cam, which Ray_cast.Update treats as a victory. Ray_cast
 * treats robo_health at 0 or below as a loss.
 */
using UnityEngine;
using System.Collections.Generic;

public class Robo_Walk : MonoBehaviour {
    public Transform target;
    public List<GameObject> target_points;
    public List<GameObject> targets18, targets19;
    public Transform pos_18,pos_19;
    /// <summary>
    /// Static and shared with Ray_cast, and reset to 200 in Start and in Ray_cast.Awake.
    /// </summary>
    public static float robo_health = 200;
    public GameObject l18_particle, l19_particle;
	public bool move_target1, move_target2, onetime, turn, home;
	public float step, speed, hlth;
	public float targ_dist;
	
	public int count,targ_count;
	
	public Animator robo_anim;
	public bool once;
    public static bool home_reached;
    // Use this for initialization
	void Awake()
    {
        // On level 18 the level 19 destination particle is hidden, and on level 19 the level 18
        // one is hidden.
        if(PlayerPrefs.GetInt("level") == 18)
        {
            l19_particle = GameObject.Find("Destination_Particle_L19");
            l19_particle.SetActive(false);
            speed = 0.8f;
            this.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("level") == 19)
        {
            speed = 0.8f;
            l18_particle = GameObject.Find("Destination_Particle_L18");
            l18_particle.SetActive(false);
            this.gameObject.SetActive(true);
        }
        else
        {
            // Deactivating the object in Awake keeps Start and Update from ever running on other
            // levels.
            this.gameObject.SetActive(false);
        }
    }

	void Start () {
        home_reached = false;
		move_target2 = true;
		move_target1 = false;
		robo_anim = gameObject.GetComponent<Animator>();
        robo_health = 200;
        if (PlayerPrefs.GetInt("level") == 18)
        {
            
            gameObject.transform.position = GameObject.Find("Robo_SpawnL18").GetComponent<Transform>().position;
            // Add appends, so any waypoints already set in target_points come before the level's
            // own.
            for (int i = 0; i < targets18.Count; i++)
            {
                target_points.Add(targets18[i]);
            }
        }
        if (PlayerPrefs.GetInt("level") == 19)
        {
            gameObject.transform.position = GameObject.Find("Robo_SpawnL19").GetComponent<Transform>().position;
            for (int i = 0; i < targets19.Count; i++)
            {
                target_points.Add(targets19[i]);
            }
        }
		// target_points must contain an element at index count, or this line throws.
		target = target_points[count].transform;
	}
	
	// Update is called once per frame
	void Update () {
        if (PauseScr.z_time == 1f)
        {
            if (Timer_Player.st_game == true)
            {
                if (Input.GetKey(KeyCode.F))
                {
                    robo_health = 100;
                }
                // once makes the animator switch to ID_Walk a single time after each unpause, and
                // the paused branch clears it again.
                if (!once)
                {
                    once = true;
                    robo_anim.SetBool("Walk", false);
                    robo_anim.SetBool("Turn", false);
                    robo_anim.SetBool("Idle", false);
                    robo_anim.SetBool("ID_Walk", true);
                }
                if (Ray_cast.health > 0 && robo_health > 0)
                {
                    hlth = robo_health;
                    home = home_reached;
                    if (home_reached == false)
                    {
                        // MoveTowards uses the step from the previous frame, which is refreshed
                        // right after as speed times deltaTime, for example 0.8 × 0.016 ≈ 0.013
                        // units.
                        transform.LookAt(target.position);
                        target = target_points[count].transform;
                        transform.position = Vector3.MoveTowards(transform.position, target.position, step);
                        step = speed * Time.deltaTime;
                        robo_anim.SetBool("Turn", false);
                        robo_anim.SetBool("Walk", true);
                        // Within 1 unit of the waypoint, count advances. When count equals the
                        // list size, home_reached stops further movement, so the list is never
                        // indexed past its end.
                        if (Vector3.Distance(transform.position, target.transform.position) < 1)
                        {
                            count++;
                            if (count == target_points.Count)
                            {
                                home_reached = true;
                                Ray_cast.sec_cam = true;
                                Ray_cast.won_level = true;
                                Ray_cast.last = 1;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // While paused, the animator is switched to Idle unless it is already there, and once
            // is cleared so walking resumes on unpause.
            if (!robo_anim.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            {
                robo_anim.SetBool("Walk", false);
                robo_anim.SetBool("Turn", false);
                robo_anim.SetBool("ID_Walk", false);
                robo_anim.SetBool("Idle", true);
                once = false;
            }
        }
	}
}
