/*
 * Releases enemies from a hub once its animator reaches the "Finished" state. Awake pre-builds
 * en_count inactive copies of spawn_enemy. Update activates en_to_spawn of them half a second
 * apart, counting each in Spawn_Enemy.enemy_num. It then sets the manager's start_timer, zeroes
 * the manager's timer, rewinds e and disables itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class Spawn_Hub : MonoBehaviour 
{
	public GameObject spawn_enemy;
	public SpawnHub_Manager Spawn_Manager;
	public Animator anim;
	public Spawn_Enemy spn_enemy;
	public bool start_timer;
	public bool spawned;
	public float time_interval;
	public float seconds;
	public float timer;
	public float spawn_time;
	public int en_count;
	public int e;
	public int en_to_spawn;
	public List<GameObject> spawn_en;


	// Use this for initialization
	void Awake () 
	{
		anim = this.gameObject.GetComponent<Animator>();
		Spawn_Manager = GameObject.Find("SpawnHub_Manager").GetComponent<SpawnHub_Manager>();
		spn_enemy = GameObject.Find("_Spawn_Enemies").GetComponent<Spawn_Enemy>();
		e = 0;
		seconds = 120;
		en_count = 1;
		en_to_spawn = 1;
		// Update indexes spawn_en by e, so the list needs at least en_to_spawn entries; both are 1
		// here.
		for(int i = 0; i < en_count; i++)
		{
			GameObject Spn = (GameObject)Instantiate(spawn_enemy, this.gameObject.transform.position, this.gameObject.transform.rotation);
			Spn.gameObject.SetActive(false);
			spawn_en.Add(Spn);
		}
	}

	void Start () 
	{
		spawned = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(anim.GetCurrentAnimatorStateInfo(0).IsName("Finished"))
		{
			if(e < en_to_spawn)
			{
				if(timer < 0.5f)
				{
					timer += Time.deltaTime;
				}
				else
				{
					spawn_en[e].transform.position = this.gameObject.transform.position;
					spawn_en[e].SetActive(true);
					e++;
					spn_enemy.enemy_num++;
					spawned = true;
					timer = 0;
				}
			}
			else
			{
				Spawn_Manager.start_timer = true;
				Spawn_Manager.timer = 0;
				e = 0;
				this.enabled = false;
			}
		}

	}
}
