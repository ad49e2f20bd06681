using UnityEngine;

/* The scrpt is attached to boxes, which takes care of destrying the boxes when the player hits it with bullets. */

public class Box_Destruction : MonoBehaviour {
	
	public int shots;
	public int count;

	public GameObject box_blast;
	
	void Start () {
		
		shots = 3; // three bullets have to be shot at aleast to destroy a box
	}
	

	void Update () {

	}

	void OnCollisionEnter(Collision col){
		// Player bullets are pooled clones, so they are known by their "bullet" tag.
		if (col.gameObject.tag == "bullet") {

			// The first three bullet hits are absorbed and the bullets disabled; the box is
			// disabled on the fourth hit, when count equals shots.
			if(count < shots){
				count++;
				col.gameObject.SetActive(false);
			}else{
				
				gameObject.SetActive(false);
			}
			
		}
	}
}
