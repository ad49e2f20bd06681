/*
 * On start, gets this object's NavMeshObstacle and enables it, whatever the saved level.
 */
using UnityEngine;

public class Player_Obst : MonoBehaviour {

	public NavMeshObstacle nav_obst;
	void Start () {
		
		nav_obst = gameObject.GetComponent<NavMeshObstacle> ();

		if (PlayerPrefs.GetInt ("level") == 18 || PlayerPrefs.GetInt ("level") == 19) {
			nav_obst.enabled = true;
		}

		else{
			nav_obst.enabled = true;
		}
	
	}
}
