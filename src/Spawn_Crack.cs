/*
 * Shows the child "Spawn" renderer whenever enabled, then hides it after about four seconds,
 * resets the counter and disables itself so the next enable repeats the cycle.
 */
using UnityEngine;

public class Spawn_Crack : MonoBehaviour {

	public GameObject spawn_crack;
	public float start_timer;

	void Awake () {
		spawn_crack = transform.FindChild ("Spawn").gameObject;
	}
	void Start () {
	}
	void OnEnable(){
		spawn_crack.GetComponent<Renderer> ().enabled = true;
	}
	// Update is called once per frame
	void Update () {
		if (start_timer < 4) {
			start_timer += Time.deltaTime;
		} else {
			spawn_crack.GetComponent<Renderer> ().enabled = false;
			start_timer = 0;
			this.enabled = false;
		}
	}
}
