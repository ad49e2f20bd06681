/*
 * Stays enabled only on levels 12, 23 and 29, and on every frame flags the level as won once
 * Ray_cast.hub_count reaches hub_dest_count.
 */
using UnityEngine;

public class EnemyHub_Count : MonoBehaviour {

	void Start () 
	{
		if (PlayerPrefs.GetInt ("level") == 12 || PlayerPrefs.GetInt ("level") == 23 || PlayerPrefs.GetInt ("level") == 29) 
		{
			gameObject.SetActive (true);
		} 
		else 
		{
			gameObject.SetActive (false);
		}
	}

	void Update ()
	{
		if (Ray_cast.hub_count >= Ray_cast.hub_dest_count) 
		{
			Ray_cast.last = 1;

			Ray_cast.last_dead = true;

			Ray_cast.won_level = true;

			Ray_cast.win_hub = true;
		}
    }
}
