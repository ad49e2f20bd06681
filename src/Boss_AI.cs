/*
 * Caches the agent and the object tagged Player. Each frame it copies the player's position into
 * pl_pos while evade is false, so pl_pos keeps its last copied value once evade is true.
 */
using UnityEngine;

public class Boss_AI : MonoBehaviour {

	public NavMeshAgent enemy_nav;
	public GameObject player;
	public Vector3 pl_pos;
	public bool evade;

	void Start () {
	
		enemy_nav = gameObject.GetComponent<NavMeshAgent> ();
		player = GameObject.FindGameObjectWithTag ("Player");

		evade = false;
	}

	void Update () {

		if (evade == false) {
			pl_pos = new Vector3 (player.transform.position.x, player.transform.position.y, player.transform.position.z);
		}

		RaycastHit hit_;
		if (Physics.Raycast (transform.position, Vector3.forward, out hit_,Mathf.Infinity)) {
		
		}
	
		if (evade == true) {

		}
		
	}

	void trans () {

	}
}
