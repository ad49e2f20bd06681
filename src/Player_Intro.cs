using UnityEngine;

public class Player_Intro : MonoBehaviour {

    public GameObject  main_camera;

	public Transform from;
	public Transform to;
	public GameObject Player;
	
	private float journeyLength;
	private float startTime;

	public float timer;

    public float speed;

	public bool start_camLerp;
	public bool stop_camLerp;



	void Start () {
		
		startTime = Time.time;

		start_camLerp = false;
		stop_camLerp = false;
		
	
	}
	
	void Update () {

		// Waits 4 seconds of frame time before the camera starts moving; once stop_camLerp is set
		// the else branch keeps setting start_camLerp, but the distance check below clears it
		// again in the same frame.
		if (timer < 4f && !stop_camLerp) {
			timer += Time.deltaTime;
		} else {
			start_camLerp = true;
			Player_Introduction.intro_start = true;
		}
			
		// Distance can never be below 0, so this needs the camera to sit exactly on the target
		// before the intro ends.
		if (Vector3.Distance (transform.position, to.position) <= 0f ) {
			
			start_camLerp = false;
			stop_camLerp = true;
		}
		
		if (start_camLerp) {
			// Elapsed time is measured from the previous frame, because startTime is reset every
			// frame. The fraction is computed before journeyLength is set, so on the first moving
			// frame it divides by 0.
			float distCovered = (Time.time - startTime) * speed;
			float fracJourney = distCovered / journeyLength;
			journeyLength = Vector3.Distance (from.position, to.position);
			startTime = Time.time;

            transform.LookAt(Player.transform.position); 

            transform.position = Vector3.Lerp(from.position, to.position, fracJourney);
		}
		
		if (stop_camLerp) {
			// Switches rendering back to the main camera for each frame once the intro has ended.
			main_camera.GetComponent<Camera>().enabled = true;
			gameObject.GetComponent<Camera>().enabled = false; 
		}


	}
}
