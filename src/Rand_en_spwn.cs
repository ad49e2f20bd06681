/*
 * In world 1 level 1, every 3, 4 or 5 seconds, enables the EnemySpawn component on one of the
 * first three EnemyMushroom-tagged objects, chosen at random.
 */
using UnityEngine;
using System.Collections.Generic;

public class Rand_en_spwn : MonoBehaviour {
	public List <GameObject> en;
	public int world, levell, rand_genn, rand_time;
	public float timer;

	void Start () {
		rand_time = Random.Range (3, 6);
	}
	
	void Update () {
		// The list is rebuilt every frame in FindGameObjectsWithTag order. At least three tagged
		// objects must exist when a pick is made.
		GameObject[] en1 = GameObject.FindGameObjectsWithTag ("EnemyMushroom");
		en = new List<GameObject>();
		foreach(GameObject obj in en1)
		{
			en.Add(obj);
		}
		if (world == 1 && levell == 1) {
			if (timer >= rand_time) {
				// The integer Random.Range excludes its max, so rand_genn is 0, 1 or 2, and
				// rand_time is 3, 4 or 5.
				rand_genn=Random.Range(0,3);
				if(rand_genn == 0)
				{
					en[0].GetComponent<EnemySpawn>().enabled = true;
				}
				if(rand_genn == 1)
				{
					en[1].GetComponent<EnemySpawn>().enabled = true;
				}
				if(rand_genn == 2)
				{
					en[2].GetComponent<EnemySpawn>().enabled = true;
				}
				timer=0;
				rand_time = Random.Range (3, 6);
			} else {
				timer+=Time.deltaTime;
			}
		}
	}
}
