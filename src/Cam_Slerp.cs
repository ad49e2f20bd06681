/*
 * Plays the intro camera move. On the first frame with slerp_start set, it switches from main_cam
 * to cam. After that, each frame turns the player toward LookatTarget, aims this object at
 * cam_Lookat and lerps it from cam_start toward cam_end by elapsed time over lerpTime. Once its
 * position equals cam_end, slerp_over is raised and the script disables itself. In world 3, Awake
 * disables the script so the move never runs.
 */
using UnityEngine;

/* This Camera_Slerp script gives us the introduction camera effect.
 */

public class Cam_Slerp : MonoBehaviour {

	public Transform	cam_start;
	public Transform	cam_end;
	
	public Transform LookatTarget;
	public Transform cam_Lookat;
	public GameObject Player;
	public bool once = false;
	public bool cm_slerp = false ;
	public float journeyTime = 1.0f;
	public float curr_lerp_time;
	public float lerpTime;
	public float lerp_fac;
	public float radius = 0.5f;
	public Camera cam;
	public Camera main_cam;
	public static bool slerp_over;
	public static bool slerp_start;
	public static bool cam_slerp = false;
	private float startTime;
	
	void Awake(){
		
		if (PlayerPrefs.GetInt ("World") == 3) {
			this.enabled = false;
			slerp_start = false;
			slerp_over =  false;
			once = false;
			cam_slerp = false;
			cm_slerp = cam_slerp;
		}else{
			slerp_start = false;
			slerp_over =  false;
			cam.enabled = false;
			once = false;
			cam_slerp = false;
			cm_slerp = cam_slerp;
		}
		
	}
	
	void Start () {
		
	}
	
	void Update () {
		
		
		// This check runs before the move, so arrival is detected on the frame after the position
		// reaches cam_end.
		if (transform.position == cam_end.transform.position) {
			
			slerp_over = true;
			slerp_start = false;
			cam.enabled = true;
			this.enabled = false;
			
		}
				
		if (slerp_start) {
			
			if(once == false){
				startTime  = Time.time;
				cam.enabled = true;
				main_cam.enabled = false;
				once = true;
			}
			
			Player.transform.LookAt ( LookatTarget.transform.position );
			
			Vector3 lookRotation = cam_Lookat.transform.position - transform.position;
			
			Quaternion nextRot = Quaternion.LookRotation(lookRotation);
			
			transform.rotation = nextRot;
			
			
			
				curr_lerp_time += Time.deltaTime;
				// Example: with lerpTime 4, after 2 s lerp_fac is 0.5 and the camera is midway.
				// Vector3.Lerp clamps factors above 1, so the camera lands exactly on cam_end and
				// the arrival check can pass.
				lerp_fac = curr_lerp_time / lerpTime;
				
				transform.position = Vector3.Lerp (cam_start.position, cam_end.position, lerp_fac);
			
		}
		
	}

}
