/*
 * Keeps this object at offset x and z from the zombiePlayer-tagged object while Ray_cast.health is
 * positive, adding y to its own height every frame, and destroys any Enemy-tagged object that
 * collides with it.
 */
using UnityEngine;

public class player_follow_coffin : MonoBehaviour {

	public float x;
	public float y;
	public float z;
	public GameObject player;
	public GameObject z_body;
	void Start () {
	
		player = GameObject.FindGameObjectWithTag("zombiePlayer");
		z_body = GameObject.FindGameObjectWithTag("body");
	}
	

	void Update () {
	
		if(Ray_cast.health  > 0f)
		{
			transform.position = new Vector3(player.transform.position.x + x, this.transform.position.y + y, player.transform.position.z + z);
		}
	}

	void OnCollisionEnter(Collision coll)
	{
		if(coll.gameObject.tag == "Enemy")
		{
			Destroy(coll.gameObject);
		}

		if(coll.collider.gameObject.tag == "zombiePlayer")
		{

		}



	}
}
