/*
 * Sets up and hands out pooled enemy objects. When the "Tutorial" preference is 1, Awake picks up
 * to fourteen enemy prefabs plus an optional small tree, using the saved World and level
 * preferences. It then fills one list per prefab with pool_en inactive clones. Start publishes the
 * static instance and, in World 3, finds the wave component. Callers then use en_inst or
 * smallTree_Inst, which reuse the first inactive clone in the chosen list by moving it and
 * switching it on. World 3 spawns also bump counters on two other components, which must have been
 * looked up in Awake and Start first.
 */
using UnityEngine;
using System.Collections.Generic;

public class Enemy_Pool : MonoBehaviour {

	/// <summary>
	/// Number of clones made for each non-null prefab, and also the upper bound of every spawn
	/// scan. The survival branch forces it to 15; every other branch keeps whatever value the field
	/// already had.
	/// </summary>
	public int pool_en;
	public int pool_en1;
	public int count;
	/// <summary>
	/// Set to 1, 2 or 3 for some levels in Awake; levels without an assignment leave it unchanged.
	/// </summary>
	public int diff_en;
	/// <summary>
	/// These hold the list index most recently activated for each pool: i to q for lists 1 to 9, r
	/// for list 10, s to v for lists 11 to 14. smallTree_Inst also writes v.
	/// </summary>
	public int i;
	public int j;
	public int k;
	public int l;
	public int m;
	public int n;
	public int o;
	public int p;
	public int q;
	public int r;
	public int s;
	public int t;
	public int u;
	public int v;
	/// <summary>
	/// Offset added to this object's position to get the point where every clone is created while
	/// inactive.
	/// </summary>
	public float x;
	public float y;
	public float z;
	public float timerr;
	/// <summary>
	/// Advanced by Update every frame while Ray_cast.world is 3, and once more on each en_inst
	/// call.
	/// </summary>
	public float timers;
	/// <summary>
	/// Prefab slots pl1 to pl14 pair one-to-one with en_list1 to en_list14; a slot left null gets
	/// no clones.
	/// </summary>
	public GameObject pl1;
	public GameObject pl2;
	public GameObject pl3;
	public GameObject pl4;
	public GameObject pl5;
	public GameObject pl6;
	public GameObject pl7;
	public GameObject pl8;
	public GameObject pl9;
	public GameObject pl10;
	public GameObject pl11;
	public GameObject pl12;
	public GameObject pl13;
	public GameObject pl14;
	public GameObject Enemy_Bullets;
	public GameObject small_tree;
	public bool shoot;
	public Transform gun_cube;
	public Area_collider areacollider;
	/// <summary>
	/// Each entry of en_listN is a clone of plN. After Awake a filled list has pool_en entries,
	/// which the spawn loops index directly.
	/// </summary>
	public List<GameObject> en_list1;
	public List<GameObject> en_list2;
	public List<GameObject> en_list3;
	public List<GameObject> en_list4;
	public List<GameObject> en_list5;
	public List<GameObject> en_list6;
	public List<GameObject> en_list7;
	public List<GameObject> en_list8;
	public List<GameObject> en_list9;
	public List<GameObject> en_list10;
	public List<GameObject> en_list11;
	public List<GameObject> en_list12;
	public List<GameObject> en_list13;
	public List<GameObject> en_list14;
	public List<GameObject> en_smalltreelist;
	public Area_coll area_colll;
	public Survival_Waves surviaval;
	public Enemy_HealthCount enemy_health_count;
	public Follow follow;
	public bool onetime;
	public string names;
	public Survival_Waves survival_waves;

	/// <summary>
	/// Assigned in Start, not Awake, so code that reads it earlier sees whatever it held before.
	/// </summary>
	public static Enemy_Pool instance;

	public int a;



	void Awake () {

		// All lookups and all pool filling sit inside this check, so when the flag is not 1 the
		// lists keep their serialized contents.
		if (PlayerPrefs.GetInt ("Tutorial") == 1) {
			Enemy_Bullets = GameObject.Find ("Enemy_Bullets");
			names = "12";
			onetime = true;

			surviaval = gameObject.GetComponent<Survival_Waves> ();
			follow = gameObject.GetComponent<Follow> ();

			// area_colll is only found in World 3, and en_inst later dereferences it only when
			// Ray_cast.world is 3.
			if (PlayerPrefs.GetInt ("World") == 3) {
				area_colll = GameObject.Find ("Area_Decider").GetComponent<Area_coll> ();
			}
			areacollider = gameObject.GetComponent<Area_collider> ();

			gun_cube = GameObject.Find ("GunCube3").transform;

			//Intialising Objects

			if (PlayerPrefs.GetInt ("World") != 3) {
				// Level 1 is the only case here that fills a fourth slot and sets diff_en to 1.
				if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 1) {
					pl1 = Level_Design.pl11;
					pl2 = Level_Design.pl12;
					pl3 = Level_Design.pl13;
					pl4 = Level_Design.pl14;

					diff_en = 1;
				}

				if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 2) {
					pl1 = Level_Design.pl21;
					pl2 = Level_Design.pl22;
					pl3 = Level_Design.pl23;
				}

				if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 3) {
					pl1 = Level_Design.pl31;
					pl2 = Level_Design.pl32;
					pl3 = Level_Design.pl33;
				}

				if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 4) {
					pl1 = Level_Design.pl41;
					pl2 = Level_Design.pl42;
					pl3 = Level_Design.pl43;
				}

				if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 5) {
					pl1 = Level_Design.pl51;
					pl2 = Level_Design.pl52;
					pl3 = Level_Design.pl53;
				}

				if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 6) {
					pl1 = Level_Design.pl61;
					pl2 = Level_Design.pl62;
					pl3 = Level_Design.pl63;
				}

				if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 7) {
					pl1 = Level_Design.pl71;
					pl2 = Level_Design.pl72;
					pl3 = Level_Design.pl73;
				}

				if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 8) {
					pl1 = Level_Design.pl81;
					pl2 = Level_Design.pl82;
					pl3 = Level_Design.pl83;
				}


				//NEW LEVELS
				if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 9) {
					pl1 = Level_Design.pl91;
					pl2 = Level_Design.pl92;
					pl3 = Level_Design.pl93;

					diff_en = 2;
				}


				if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 10) {
					pl1 = Level_Design.plx1;
					pl2 = Level_Design.plx2;
					pl3 = Level_Design.plx3;
				}

				if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 11) {
					pl1 = Level_Design.plx11;
					pl2 = Level_Design.plx12;
					pl3 = Level_Design.plx13;
				}

				if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 12) {
					pl1 = Level_Design.plx21;
					pl2 = Level_Design.plx22;
					pl3 = Level_Design.plx23;
				}

				if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 13) {
					pl1 = Level_Design.plx31;
					pl2 = Level_Design.plx32;
					pl3 = Level_Design.plx33;
				}

				if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 14) {
					pl1 = Level_Design.plx41;
					pl2 = Level_Design.plx42;
					pl3 = Level_Design.plx43;
				}

				if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 15) {
					pl1 = Level_Design.plx51;
					pl2 = Level_Design.plx52;
					pl3 = Level_Design.plx53;
				}

				if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 16) {
					pl1 = Level_Design.plx61;
					pl2 = Level_Design.plx62;
					pl3 = Level_Design.plx63;
				}

				if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 17) {
					pl1 = Level_Design.plx71;
					pl2 = Level_Design.plx72;
					pl3 = Level_Design.plx73;
				}

				// From here on, most levels load prefabs from Resources by name. Resources.Load
				// returns null for a name it cannot find, so the slot stays empty and its list
				// gets no clones.
				if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 18) {
					pl2 = Resources.Load<GameObject> ("onion");
					pl1 = Resources.Load<GameObject> ("corn");
					diff_en = 2;
				}

				if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 19) {
					pl2 = Resources.Load<GameObject> ("onion");
					pl1 = Resources.Load<GameObject> ("Gobinater");
					diff_en = 2;
				}

				if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 20) {
					pl1 = Resources.Load<GameObject> ("(S)Mushroom");
					pl2 = Resources.Load<GameObject> ("(B)Mushroom");
					diff_en = 2;
				}

				if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 21) {
					pl1 = Resources.Load<GameObject> ("tree");
					pl2 = Resources.Load<GameObject> ("dl");
					// small_tree is loaded only on levels that also use the tree prefab, which
					// leaves en_smalltreelist empty elsewhere.
					small_tree = Resources.Load<GameObject> ("tree(Small)");
					diff_en = 2;
				}

					if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 22) {
					pl1 = Resources.Load<GameObject> ("tree");
					pl2 = Resources.Load<GameObject> ("cj");
					pl3 = Resources.Load<GameObject> ("Gobinater");
					small_tree = Resources.Load<GameObject> ("tree(Small)");
					diff_en = 3;
				}

				if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 23) {
					pl1 = Resources.Load<GameObject> ("Gobinater");
					pl2 = Resources.Load<GameObject> ("corn");
					diff_en= 2;
				}

				if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 24) {
					pl1 = Resources.Load<GameObject> ("tree");
					pl2 = Resources.Load<GameObject> ("Gobinater");
					small_tree = Resources.Load<GameObject> ("tree(Small)");
					diff_en= 2;
				}
				if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 25) {
					pl1 = Resources.Load<GameObject> ("pumpkin");
					pl2 = Resources.Load<GameObject> ("dl");
					pl3 = Resources.Load<GameObject> ("Heli");
					diff_en= 3;
				}
				if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 26) {
					pl1 = Resources.Load<GameObject> ("onion");
					pl2 = Resources.Load<GameObject> ("cj");
				}
				if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 27) {
					pl1 = Resources.Load<GameObject>("dl");
					pl2 = Resources.Load<GameObject>("cj");
					pl3 = Resources.Load<GameObject>("tree");
					small_tree = Resources.Load<GameObject>("tree(Small)");
				}

				if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 28) {
					pl1 = Resources.Load<GameObject>("tree");
					pl2 = Resources.Load<GameObject>("dl");
					pl3 = Resources.Load<GameObject>("Gobinater");
					pl4 = Resources.Load<GameObject>("cj");
					pl5 = Resources.Load<GameObject>("corn");
					small_tree = Resources.Load<GameObject>("tree(Small)");
				}

				if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 29) {
					pl1 = Resources.Load<GameObject>("pumpkin");
					pl2 = Resources.Load<GameObject>("dl");
					pl3 = Resources.Load<GameObject>("Gobinater");
					pl4 = Resources.Load<GameObject>("corn");
				}

				if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 30) {
					pl1 = Resources.Load<GameObject>("(S)Mushroom");
					pl2 = Resources.Load<GameObject>("Gobinater");
					pl3 = Resources.Load<GameObject>("(B)Mushroom");
					diff_en = 3;
				}
			} // Survival Pool Assign Start
				else {
					// Survival pools are fixed at 15 per slot. Several names load into two slots
					// (Heli in 3 and 9, corn in 5 and 10, cj in 6 and 13, (S)Mushroom in 1 and
					// 14), so each such slot gets its own independent set of clones.
					pool_en = 15;
					pl1 = Resources.Load<GameObject>("(S)Mushroom");
					pl2 = Resources.Load<GameObject>("Gobinater");
					pl3 = Resources.Load<GameObject>("Heli");
					pl4 = Resources.Load<GameObject>("onion");
					pl5 = Resources.Load<GameObject>("corn");
					pl6 = Resources.Load<GameObject>("cj");
					pl7 = Resources.Load<GameObject>("dl");
					pl8 = Resources.Load<GameObject>("(B)Mushroom");
					pl9 = Resources.Load<GameObject>("Heli");
					pl10 = Resources.Load<GameObject>("corn");
					pl11 = Resources.Load<GameObject>("tree");
					pl12 = Resources.Load<GameObject>("corn(Big)");
					pl13 = Resources.Load<GameObject>("cj");
					pl14 = Resources.Load<GameObject>("(S)Mushroom");
					small_tree = Resources.Load<GameObject>("tree(Small)");
			}

			// Each pass adds one clone to every list whose prefab is set. For example, in survival
			// with all fifteen assets found, 15 passes times 15 prefabs gives 225 inactive
			// objects, 15 per list.
			count = 0;

			while (count < pool_en) {


				if (pl1 != null) {
					
					// Every clone is spawned at the same offset point and then deactivated, so it
					// stays hidden until a spawn call moves it and switches it on.
					GameObject obj_list1 = (GameObject)Instantiate (pl1, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list1.SetActive (false);
					en_list1.Add (obj_list1);

				}

				if (pl2 != null) {
					GameObject obj_list2 = (GameObject)Instantiate (pl2, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list2.SetActive (false);
					en_list2.Add (obj_list2);
				}

				if (pl3 != null) {
					GameObject obj_list3 = (GameObject)Instantiate (pl3, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list3.SetActive (false);
					en_list3.Add (obj_list3);
				}

				if (pl4 != null) {
					GameObject obj_list4 = (GameObject)Instantiate (pl4, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list4.SetActive (false);
					en_list4.Add (obj_list4);
				}

				if (pl5 != null) {
					GameObject obj_list5 = (GameObject)Instantiate (pl5, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list5.SetActive (false);
					en_list5.Add (obj_list5);
				}

				if (pl6 != null) {
					GameObject obj_list6 = (GameObject)Instantiate (pl6, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list6.SetActive (false);
					en_list6.Add (obj_list6);
				}

				if (pl7 != null) {
					GameObject obj_list7 = (GameObject)Instantiate (pl7, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list7.SetActive (false);
					en_list7.Add (obj_list7);
				}
				if (pl8 != null) {
					GameObject obj_list8 = (GameObject)Instantiate (pl8, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list8.SetActive (false);
					en_list8.Add (obj_list8);
				}

				if (pl9 != null) {
					GameObject obj_list9 = (GameObject)Instantiate (pl9, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list9.SetActive (false);
					en_list9.Add (obj_list9);
				}

				if (pl10 != null) {
					GameObject obj_list10 = (GameObject)Instantiate (pl10, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list10.SetActive (false);
					en_list10.Add (obj_list10);
				}
				if (pl11 != null) {
					GameObject obj_list11 = (GameObject)Instantiate (pl11, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list11.SetActive (false);
					en_list11.Add (obj_list11);
				}

				if (pl12 != null) {
					GameObject obj_list12 = (GameObject)Instantiate (pl12, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list12.SetActive (false);
					en_list12.Add (obj_list12);
				}

				if (pl13 != null) {
					GameObject obj_list13 = (GameObject)Instantiate (pl13, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list13.SetActive (false);
					en_list13.Add (obj_list13);
				}

				if (pl14 != null) {
					GameObject obj_list14 = (GameObject)Instantiate (pl14, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					obj_list14.SetActive (false);
					en_list14.Add (obj_list14);
				}

				// Small tree clones are counted with the same pool_en, so smallTree_Inst can scan
				// the same range.
				if (small_tree != null) {
					GameObject smalltree_list = (GameObject)Instantiate (small_tree, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), Quaternion.identity);
					smalltree_list.SetActive (false);
					en_smalltreelist.Add (smalltree_list);
				}
					// The loop exits once count reaches pool_en; with pool_en at 0 or below, no
					// clones are made.
					count++;
			}
		} //Init Objs Ending
	}






	/// <summary>
	/// Runs after every Awake in the scene, so any pools filled in Awake already exist when
	/// instance becomes visible.
	/// </summary>
	void Start () {
		instance = this;
		// This lookup matches the name of a scene object, not this object's own component fetched
		// into surviaval. en_inst uses this one in World 3.
		if (PlayerPrefs.GetInt ("World") == 3) {
			survival_waves = GameObject.Find ("Survival_Waves").GetComponent<Survival_Waves> ();
		}

	}

	void Update () {
		// Uses Ray_cast.world rather than the saved preference, so the timer runs only while that
		// static value is 3.
		if (Ray_cast.world == 3) {
			timers += Time.deltaTime;
		}


	}

	/// <summary>
	/// Spawns one enemy of pool type Rand_gen (1 to 14) at get_trans's position by reactivating the
	/// lowest-index inactive clone in that list. If every clone is active, nothing appears. The
	/// list for Rand_gen must already hold pool_en entries, otherwise indexing throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public void en_inst(Transform get_trans, int Rand_gen) {

		// Both counters go up before the search, so they also count calls that find no free clone
		// or that pass an unmatched Rand_gen. They need area_colll from Awake and survival_waves
		// from Start.
		if (Ray_cast.world == 3) {
			area_colll.enemy_gen_count++;
			survival_waves.enemy_num++;
		}

		// Adds the current frame's delta on each call, on top of the per-frame increase in Update.
		timers += Time.deltaTime;

		// Any Rand_gen value outside 1 to 14 matches no case, so nothing is activated.
		switch (Rand_gen) {

		case(1) :

			// Linear scan from index 0. For example, if clones 0 and 1 are active and clone 2 is
			// inactive, clone 2 is moved, switched on and i becomes 2.
			for (int i = 0; i < pool_en; ++i) {
			
				if (en_list1[i].activeInHierarchy == false) {
					 // The loop variable shadows the field, so this. is needed to store the found
					 // index.
					 this.i = i;

					// The clone is moved while still inactive, so it appears at the spawn point
					// rather than at its old spot.
					en_list1 [i].gameObject.transform.position = get_trans.transform.position;

					en_list1 [i].SetActive (true);
					break;
				}
		}
			break;


		case(2) :
			for (int j = 0; j < pool_en; ++j) {
				if (en_list2[j].activeInHierarchy == false) {
					this.j = j;
					en_list2 [j].gameObject.transform.position = get_trans.transform.position;
					en_list2 [j].SetActive (true);
					break;
				}
			}
			break;

		case(3) :
			for (int k = 0; k < pool_en; ++k) {
				if (en_list3[k].activeInHierarchy == false) {
					this.k = k;
					en_list3 [k].gameObject.transform.position = get_trans.transform.position;
					en_list3 [k].SetActive (true);
					break;
				}
			}
			break;

		case(4) :
			for (int l = 0; l < pool_en; ++l) {
				if (en_list4[l].activeInHierarchy == false) {
					this.l = l;
					en_list4 [l].gameObject.transform.position = get_trans.transform.position;
					en_list4 [l].SetActive (true);
					break;
				}
			}
			break;

		case(5) :
			for (int m = 0; m < pool_en; ++m) {
				if (en_list5[m].activeInHierarchy == false) {
					this.m = m;
					en_list5 [m].gameObject.transform.position = get_trans.transform.position;
					en_list5 [m].SetActive (true);
					break;
				}
			}
			break;

		case(6) :
			for (int n = 0; n < pool_en; ++n) {
				if (en_list6[n].activeInHierarchy == false) {
					this.n = n;
					en_list6 [n].gameObject.transform.position = get_trans.transform.position;
					en_list6 [n].SetActive (true);
					break;
				}
			}
			break;

		case(7) :
			for (int o = 0; o < pool_en; ++o) {
				if (en_list7[o].activeInHierarchy == false) {
					this.o = o;
					en_list7 [o].gameObject.transform.position = get_trans.transform.position;
					en_list7 [o].SetActive (true);
					break;
				}
			}

			break;
		case(8) :
			for (int p = 0; p < pool_en; ++p) {
				if (en_list8[p].activeInHierarchy == false) {
					this.p = p;
					en_list8 [p].gameObject.transform.position = get_trans.transform.position;
					en_list8 [p].SetActive (true);
					break;
				}
			}
			break;
		case(9) :
			for (int q = 0; q < pool_en; ++q) {
				if (en_list9[q].activeInHierarchy == false) {
					this.q = q;
					en_list9 [q].gameObject.transform.position = get_trans.transform.position;
					en_list9 [q].SetActive (true);
					break;
				}
			}

			break;

		case(10) :
			
			// r is wrapped back to 0 when it has reached pool_en. The scan below then overwrites
			// it only when a free clone is found, so a full pool leaves the wrapped value in
			// place.
			if (r >= pool_en) {
				r = 0;
			}

			for (int j = 0; j < pool_en; ++j) {
				if (en_list10[j].activeInHierarchy == false) {
					r = j;
					en_list10 [j].gameObject.transform.position = get_trans.transform.position;
					en_list10 [j].SetActive (true);
					break;
				}
			}
			break;


		// Cases 11 to 14 reuse the earlier loop variable names but store their result in s, t, u
		// and v.
		case(11) :
			for (int k = 0; k < pool_en; ++k) {
				if (en_list11[k].activeInHierarchy == false) {
					this.s = k;
					en_list11 [k].gameObject.transform.position = get_trans.transform.position;
					en_list11 [k].SetActive (true);
					break;
				}
			}
			break;
		case(12) :
			for (int l = 0; l < pool_en; ++l) {
				if (en_list12[l].activeInHierarchy == false) {
					this.t = l;
					en_list12 [l].gameObject.transform.position = get_trans.transform.position;
					en_list12 [l].SetActive (true);
					break;
				}
			}
			break;

		case(13) :
			for (int m = 0; m < pool_en; ++m) {
				if (en_list13[m].activeInHierarchy == false) {
					this.u = m;
					en_list13 [m].gameObject.transform.position = get_trans.transform.position;
					en_list13 [m].SetActive (true);
					break;
				}
			}
			break;
			

		case(14) :
			for (int n = 0; n < pool_en; ++n) {
				if (en_list14[n].activeInHierarchy == false) {
					this.v = n;
					en_list14 [n].gameObject.transform.position = get_trans.transform.position;
					en_list14 [n].SetActive (true);
					break;
				}
			}
			break;

		} // SWITCH ENDS HERE!!!

	}


	/// <summary>
	/// Same reuse scan as en_inst, but over small tree clones and taking a position directly. It
	/// needs small_tree to have been loaded in Awake so the list holds pool_en entries.
	/// </summary>
	public void smallTree_Inst(Vector3 get_trans) {

		for (int i = 0; i < pool_en; ++i) {

			if (en_smalltreelist [i].activeInHierarchy == false) {
				// The found index goes into the shared field v, which is also the field case 14 of
				// en_inst writes, and the next two lines index through v.
				this.v = i;

				en_smalltreelist [v].gameObject.transform.position = get_trans;

				en_smalltreelist [v].SetActive (true);
				break;
			}
		}
}
}
