/*
 * Spawns a set number of nitro canisters on certain levels, one at a time on a timer. Awake reads
 * the level to choose the count (1 on level 16, 2 on level 17, 3 on the others listed) and the
 * tagged spawn markers. On any other level it deactivates itself; otherwise it creates that many
 * inactive canisters. Update counts up to spawn_time, picks a position and calls spawn_nitrous,
 * which activates the next canister and restarts the timer. After the last canister the manager
 * disables itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class Nitro_Manager : MonoBehaviour {

    public float spawn_time, curr_time;
    public bool spawn_nitro;
    public int count_inst, nitro_num, nitro_count, rand_pos, count;
    public GameObject Nitrous_Obj;
    public List<GameObject> nitro;
    public Transform Player_pos;
    public Vector3 spawn_pos;
    public GameObject[] nitro_pos;
    public LayerMask mask;
    public Collider[] spn_pos;

	// Use this for initialization
    void Awake()
    {
        Player_pos = GameObject.FindGameObjectWithTag("zombiePlayer").GetComponent<Transform>();

        nitro_count = 0;
        // Level 16 has no marker tag because Update finds its positions around the player instead.
        switch (PlayerPrefs.GetInt("level"))
        {
            case 16:
                nitro_num = 1;
                break;
            case 17:
                nitro_num = 2;
                nitro_pos = GameObject.FindGameObjectsWithTag("NT_17");
                break;
            case 22:
                nitro_num = 3;
                nitro_pos = GameObject.FindGameObjectsWithTag("NT_22");
                break;
            case 23:
                nitro_num = 3;
                nitro_pos = GameObject.FindGameObjectsWithTag("NT_23");
                break;
            case 24:
                nitro_num = 3;
                nitro_pos = GameObject.FindGameObjectsWithTag("NT_24");
                break;
            case 26:
                nitro_num = 3;
                nitro_pos = GameObject.FindGameObjectsWithTag("NT_26");
                break;
            case 27:
                nitro_num = 3;
                nitro_pos = GameObject.FindGameObjectsWithTag("NT_27");
                break;
            case 28:
                nitro_num = 3;
                nitro_pos = GameObject.FindGameObjectsWithTag("NT_28");
                break;
            default:
                // Deactivating here stops Update, so these levels never spawn canisters.
                gameObject.SetActive(false);
                break;
        }
        
        for (int i = 0; i < nitro_num; i++)
        {
            GameObject mm = (GameObject)Instantiate(Nitrous_Obj, gameObject.transform.position, gameObject.transform.rotation);
            mm.gameObject.SetActive(false);
            nitro.Add(mm);
        }
    }
	void Start () {
        // Each canister appears 10 seconds of running game time after the previous one or after
        // the start.
        spawn_time = 10f;
        curr_time = 0f;
	}
	
	// Update is called once per frame
	void Update () {
        // Time builds up only while PauseScr.z_time is 1 and Timer_Player.st_game is set, so
        // pauses and the pre-game period do not count.
        if (PauseScr.z_time == 1 && Timer_Player.st_game)
        {
            if (nitro_count < nitro_num)
            {
                if (curr_time < spawn_time)
                {
                    curr_time += Time.deltaTime;
                }
                else
                {
                    spawn_nitro = true;

                    if (Ray_cast.levell == 16)
                    {
                        // OverlapSphere can return nothing; the canister then waits for a later
                        // frame with a collider in range. Indexing an empty nitro_pos would still
                        // throw when no NT_ tagged objects exist.
                        spn_pos = Physics.OverlapSphere(Player_pos.transform.position, 12f, mask);
                        if (spn_pos.Length == 0)
                        {
                            return;
                        }
                        rand_pos = Random.Range(0, spn_pos.Length);
                        // The canister goes over a random masked collider within 12 units of the
                        // player, 2 units above the player's height rather than the collider's.
                        spawn_pos = new Vector3(spn_pos[rand_pos].transform.position.x, Player_pos.position.y + 2f, spn_pos[rand_pos].transform.position.z);
                    }
                    else
                    {
                        rand_pos = Random.Range(0, nitro_pos.Length);
                        // Other levels choose a tagged marker at random each time, so the same
                        // marker can be picked again.
                        spawn_pos = new Vector3(nitro_pos[rand_pos].transform.position.x, Player_pos.position.y + 2f, nitro_pos[rand_pos].transform.position.z);
                    }
                    spawn_nitrous(spawn_pos);
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
	}

    public void spawn_nitrous(Vector3 spwn_pos)
    {
        // When called from Update, nitro_count is already below nitro_num, so this reset does not
        // fire on that path.
        if (nitro_count > nitro_num)
        {
            nitro_count = 0;
        }
        nitro[nitro_count].transform.position = spwn_pos;
        curr_time = 0f;
        nitro[nitro_count].SetActive(true);
        // Raising the count selects the next canister; once it equals nitro_num, Update disables
        // the manager.
        nitro_count++;

    }
}
