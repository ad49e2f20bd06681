/*
 * Health bar that turns to face its target once at start; Dec_health and Inc_health step the
 * foreground's x scale.
 */
using UnityEngine;

public class enemy_HealthBar : MonoBehaviour {
	
	public GameObject health_FG;
	
	public bool dec_health;
	public bool inc_health;
	
	public Transform target;

	// Use this for initialization
	void Start () {
		transform.LookAt(target);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(dec_health == true){
			if(health_FG.transform.localScale.x > 0){
				
			}
		}
		else{
			if(health_FG.transform.localScale.x < 1){
				
			}
		}
		
	}
	void Dec_health(){
		Vector3 i = health_FG.transform.localScale;
		
		// From a full scale of 1, seven steps of 0.1428 leave about 0.0004, so seven calls empty
		// the bar; Inc_health adds back 0.1 per call.
		i.x -= 0.1428f;
		
		health_FG.transform.localScale = i;
		
		
	}
	
	void Inc_health(){
		
		Vector3 i = health_FG.transform.localScale;
		
		i.x += 0.1f;
		
		health_FG.transform.localScale = i;
	}
}
