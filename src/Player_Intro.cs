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

		// Waits 4 seconds of frame time before the camera starts moving, and the move is timed from
		// the last waiting frame; once stop_camLerp is set the else branch keeps setting
		// start_camLerp, but the arrival check below clears it again in the same frame.
		if (timer < 4f && !stop_camLerp) {
			timer += Time.deltaTime;
			startTime = Time.time;
		} else {
			start_camLerp = true;
			Player_Introduction.intro_start = true;
		}
			
		// Vector3's == allows for float rounding, as Lerp may end a hair off the target.
		if (transform.position == to.position) {
			
			start_camLerp = false;
			stop_camLerp = true;
		}
		
		if (start_camLerp) {
			// Elapsed time is measured from the start of the move, so the camera covers speed
			// units a second from `from` to `to`.
			journeyLength = Vector3.Distance (from.position, to.position);
			float distCovered = (Time.time - startTime) * speed;
			float fracJourney = distCovered / journeyLength;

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
