/*
 * Builds shared bullet pools once, in Start, for the enemy types present in the level. It reads
 * the four slots pl1 to pl4 of the scene's Enemy_Pool. For each of cj, dl, corn and "(B)Mushroom"
 * that one of them holds, it instantiates pool_count inactive bullets at this object's position
 * into the matching list and sets that gen_ flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class Enemy_BulletPool : MonoBehaviour {

	private Enemy_Pool en_pool;
	public int pool_count;

	public bool gen_cj;
	public bool gen_dl;
	public bool gen_corn;
	public bool gen_BMush;

	public GameObject cj_bullet;
	public GameObject dl_bullet;
	public GameObject corn_bullet;
	public GameObject BMush_bullet;

	public List<GameObject> cj_bull;
	public List<GameObject> dl_bull;
	public List<GameObject> corn_bull;
	public List<GameObject> BMush_bull;
	// Use this for initialization
	void Awake () {
	}

	void Start () {
		// This overrides any inspector value, so each type found costs 50 objects, and up to 200
		// when all four types are present.
		pool_count = 50;
		en_pool = GameObject.Find ("EnemyPool").GetComponent<Enemy_Pool> ();

		// The names must match exactly: a slot named "cj" counts, but "cj(Clone)" would not.
		// Because the four checks are ORed, two slots holding the same type still build only one
		// set of 50.
		if (en_pool.pl1.gameObject.name == "cj" || en_pool.pl2.gameObject.name == "cj" || en_pool.pl3.gameObject.name == "cj" || en_pool.pl4.gameObject.name == "cj") {
			gen_cj = true;
			for (int cjPool = 0; cjPool < pool_count; cjPool++) {
				
				GameObject clone = Instantiate (cj_bullet, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation)as GameObject;
				clone.SetActive (false);
				cj_bull.Add (clone);
			}
		}

		if (en_pool.pl1.gameObject.name == "dl" || en_pool.pl2.gameObject.name == "dl" || en_pool.pl3.gameObject.name == "dl" || en_pool.pl4.gameObject.name == "dl") {
			gen_dl = true;
			for (int dlPool = 0; dlPool < pool_count; dlPool++) {
				GameObject clone = Instantiate (dl_bullet, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation)as GameObject;
				clone.SetActive (false);
				dl_bull.Add (clone);
			}
		}

		if (en_pool.pl1.gameObject.name == "corn" || en_pool.pl2.gameObject.name == "corn" || en_pool.pl3.gameObject.name == "corn" || en_pool.pl4.gameObject.name == "corn") {
			gen_corn = true;
			for (int bigcornPool = 0; bigcornPool < pool_count; bigcornPool++) {
				GameObject clone = Instantiate (corn_bullet, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation)as GameObject;
				clone.SetActive (false);
			
				corn_bull.Add (clone);
			}
		}

		if (en_pool.pl1.gameObject.name == "(B)Mushroom" || en_pool.pl2.gameObject.name == "(B)Mushroom" || en_pool.pl3.gameObject.name == "(B)Mushroom" || en_pool.pl4.gameObject.name == "(B)Mushroom") {
			gen_BMush = true;
			for (int BmushPool = 0; BmushPool < pool_count; BmushPool++) {
				GameObject clone = Instantiate (BMush_bullet, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation)as GameObject;
				clone.SetActive (false);
			
				BMush_bull.Add (clone);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Pool_Bullets(GameObject bullet, int count){
	}
}
