/*
 * Keeps a pool of hub objects for a handful of levels and places them near the player during play.
 * Awake reads the saved level and creates that many inactive copies of Spawn_Obj, or deactivates
 * the manager on other levels. While the game is unpaused and running, Update waits ten seconds.
 * It then picks a random collider on the masked layers within 12 units of the player, and
 * spawn_hubb activates the next pooled hub there. Each placement clears start_spawn, so another
 * placement needs it set again.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnHub_Manager : MonoBehaviour {

	public float spawn_time;
	public float curr_time;
	public float seconds;
	public float timer;
	public bool start_spawn;
	public bool start_timer;
	public int count_inst;
	public int en_hub_count;
	public int temp_count;
	public int p;
	public GameObject Spawn_Obj;
	public GameObject spawn_obj;
	public List <GameObject>spawn_hub = new List <GameObject>();

	public Transform Player_pos;
	public Vector3 spawn_pos;

	public bool outside;
	public GameObject[] alternate_pos;

	public int layer_mask;
	public LayerMask mask;
	public Collider[] spn_pos;

	void Awake(){
		// Destroy only takes effect at frame end, so Awake returns here on the menu scene, which
		// has no player.
		if(Application.loadedLevelName == "MenuPage") {
			Destroy (this.gameObject);
			return;
		}

		Player_pos = GameObject.FindGameObjectWithTag ("zombiePlayer").GetComponent<Transform> ();

		seconds = 120;
		start_spawn = false;
		temp_count = 0;
		// Levels 4, 6, 14, 15 and 24 use hubs; level 4 gets two and the rest get three.
		if(PlayerPrefs.GetInt ("level") == 4 ||
		   PlayerPrefs.GetInt ("level") == 6 ||
		   PlayerPrefs.GetInt ("level") == 14 ||
		   PlayerPrefs.GetInt ("level") == 15 ||
		   PlayerPrefs.GetInt ("level") == 24){
			start_timer = true;
			Ray_cast.spawn_Hub = true;
			switch (PlayerPrefs.GetInt ("level")) {
			case 4:
				en_hub_count = 2;
				break;
			case 6:
				en_hub_count = 3;
				break;
			case 14:
				en_hub_count = 3;
				break;
			case 15:
				en_hub_count = 3;
				break;
			case 24:
				en_hub_count = 3;
				break;
			}
			this.gameObject.SetActive (true);
			for (int i = 0; i < en_hub_count; i++) {
				spawn_obj = Instantiate (Spawn_Obj, this.gameObject.transform.position, this.gameObject.transform.rotation) as GameObject;
				spawn_obj.SetActive (false);
				spawn_hub.Add (spawn_obj);
			}
		} else {
			Ray_cast.spawn_Hub = false;
			this.gameObject.SetActive (false);
		}
	}
	// Use this for initialization
	void Start () {
		layer_mask = LayerMask.NameToLayer ("SpawnHub");
	}
	
	// Update is called once per frame
	void Update () {
		if (PauseScr.z_time == 1 && Timer_Player.st_game) {
			seconds -= Time.deltaTime;
			if (start_timer) {
				if (timer < 10)
					timer += Time.deltaTime;
				else {
					start_spawn = true;
					start_timer = false;
				}
			}
			// Keeping temp_count below en_hub_count keeps p inside the pool, since both rise
			// together in spawn_hubb.
			if (start_spawn && Timer_Player.st_game && PauseScr.z_time == 1 && temp_count < en_hub_count) {
				spn_pos = Physics.OverlapSphere (Player_pos.transform.position, 12, mask);
				if (spn_pos != null && spn_pos.Length > 0) {
					// The integer Random.Range excludes its upper bound, so with 3 hits the index
					// is 0, 1 or 2.
					spawn_pos = spn_pos [UnityEngine.Random.Range (0, spn_pos.Length)].transform.position;					
					spawn_hubb (spawn_pos);
				}
			}
		}
	}
	public void spawn_hubb (Vector3 spwn_pos){
				start_spawn = false;
				spawn_hub [p].SetActive (true);
				spawn_hub [p].transform.position = spwn_pos;
				p++;
				temp_count++;
				curr_time = 0;
	}
}
