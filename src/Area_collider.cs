using UnityEngine;

/* The scrpit is present in the area Trigger Colliders. This script helps us in deciding which zombies have to be killed depending
 on the area from where the player is escaping. Eg, If zosmbies spawned in Area_1, and the player enters Area_2, the zombies spawned
 in Area_1 have to be killed. This is the pupospe of the script. */

public class Area_collider : MonoBehaviour {

	public Area_Spawn area_spwn;
	public static bool IschangeArea = false;
	
	void Start () {
		area_spwn = GameObject.Find ("Area_Selection").GetComponent<Area_Spawn> ();
        
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
            IschangeArea = true;
			
			// Only the trigger whose GameObject name matches an entry in areas is acted on; every
			// other area is flagged true and the entered one false, so the spawner can clear
			// zombies outside the new area.
			for (int i = 0; i < area_spwn.areas.Count; i++) {
				if (this.gameObject.name == area_spwn.areas [i].name) {
					for (int j = 0; j < area_spwn.areas.Count; j++) {
						if (j != i) {
							area_spwn.a [j] = true;
						} else if (j == i) {
							area_spwn.a [j] = false;
						}
					}
					// Set once per matching entry; if two areas share this name, both are
					// processed and the last one wins.
					Area_coll.change_area = true;
				}
			}
		}
	}

}
