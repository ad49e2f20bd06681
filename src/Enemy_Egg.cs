using UnityEngine;

/// <summary>
/// Counts down chamber_destroy_time seconds while a bar fills. At the end it bursts and releases a
/// mushroom enemy that was made hidden ahead of time.
/// </summary>
public class Enemy_Egg : MonoBehaviour {
	public GameObject clone;
	public GameObject egg_blast;
	public float chamber_destroy_time;
	public float curr_time;
	public float time_scale_fac;

	public bool once; 
	public bool start_timer;
	public Transform camera;
	public GameObject Timer_Bar;
	public GameObject reduce_bar;
	// Use this for initialization
	void Awake () {
		camera = GameObject.Find ("Main Camera").transform;

		// The enemy is created in Awake but kept inactive, with its AI, agent, animator and health
		// disabled, so nothing moves before it hatches.
		clone = Instantiate (Resources.Load ("(S)Mushroom2"), new Vector3 (this.transform.position.x, this.transform.position.y + 0.5f, this.transform.position.z), this.transform.rotation) as GameObject;

		clone.GetComponent<Follow> ().enabled = false;
		clone.GetComponent<S_Mush_AI> ().enabled = false;
		clone.GetComponent<NavMeshAgent> ().enabled = false;
		clone.GetComponent<Animator> ().enabled = false;
		clone.GetComponent<Enemy_HealthCount>().enabled = false;

		clone.SetActive (false);

		chamber_destroy_time = 10f;
		// Growth per second that fills the bar to 2.576904 wide in 10 s, which is about 0.2577 per
		// second.
		time_scale_fac = 2.576904f / chamber_destroy_time; 
	}

	void Start(){
		Timer_Bar.transform.LookAt (camera.transform.position);

		// The bar starts empty on first use; OnEnable empties it again for each later use.
		reduce_bar.transform.localScale = new Vector3 (0f, 17.6889f, 1f);
	}

	void OnEnable(){
		reduce_bar.transform.localScale = new Vector3 (0f, 17.6889f, 1f);
		once = false;
	}
	// Update is called once per frame
	void Update () {
		// The once flag keeps the hatch from running twice. OnEnable clears it so a pooled egg can
		// hatch again.
		if (curr_time >= chamber_destroy_time && !once) {
			once = true;
			Instantiate (egg_blast, this.transform.position, this.transform.rotation);
			curr_time = 0f;
			// A pooled egg that hatches again makes a new mushroom while the one before is still
			// in play; a killed one, back in its pool, is used again.
			if (clone == null || clone.activeSelf) {
				clone = Instantiate (Resources.Load ("(S)Mushroom2"), this.transform.position, this.transform.rotation) as GameObject;
				clone.SetActive (false);
			}
			clone.GetComponent<Follow> ().enabled = true;
			clone.GetComponent<S_Mush_AI> ().enabled = true;
			clone.GetComponent<NavMeshAgent> ().enabled = true;
			clone.GetComponent<Animator> ().enabled = true;
			clone.GetComponent<Enemy_HealthCount>().enabled = true;

			clone.GetComponent<NavMeshAgent>().speed = 3f;
			// The mushroom appears at the egg's current position rather than the raised spawn
			// point, so it lands where the egg ended up.
			clone.transform.position = this.transform.position;
			clone.SetActive (true);
			this.gameObject.SetActive (false);

		} else {
			curr_time += Time.deltaTime;
			Vector3 temp = reduce_bar.transform.localScale;
			temp.x = temp.x + (time_scale_fac * Time.deltaTime);
			reduce_bar.transform.localScale = temp;
		
		}
	}
}
