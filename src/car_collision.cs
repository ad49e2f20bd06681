/*
 * Removes any Enemy the car hits and credits one kill and one score point to the player's
 * Ray_cast. Hitting the lvl_7_trigger object loads scene index 0.
 */
using UnityEngine;

public class car_collision : MonoBehaviour {

	public Ray_cast ray_scr;
	public GameObject Player;
	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag("Player");
		ray_scr = Player.GetComponent<Ray_cast>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnCollisionEnter(Collision col){
		if(col.gameObject.GetComponent<Collider>().tag == "Enemy"){
			Destroy(col.gameObject);
			ray_scr.kills ++;
			ray_scr.score ++;
		}
		
		if(col.gameObject.GetComponent<Collider>().tag == "lvl_7_trigger"){
			
			Application.LoadLevel(0);
		}
		
	}
}
