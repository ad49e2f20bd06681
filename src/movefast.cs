/*
 * Moves its object 0.25 units along local z every frame, destroys it after three seconds, and on
 * touching the Player takes 5 from Ray_cast.health.
 */
using UnityEngine;

public class movefast : MonoBehaviour {

	float timer;
	
	void Start () {
	
	}
	

	void Update () {
		timer += Time.deltaTime;

		if(timer >= 3f)
		{
			Destroy(this.gameObject);
		}
		transform.Translate(new Vector3(0,0,0.25f));
	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			Ray_cast.health -= 5f;
			Destroy(this.gameObject);
			if(Ray_cast.health <= 0f)
			{
			}
		}
	}
}
