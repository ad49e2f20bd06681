/*
 * Runs a laser power with an active phase and a cooldown. OnClick is ignored during cooldown;
 * otherwise it shows laser_ray, pauses the shoot component's firing unless dual-stick mode is on,
 * and starts the timer. Update keeps laser_on true until the time runs out, then hides the ray,
 * resumes firing and starts a 15-second cooldown. The static start_laser and laser_on flags expose
 * this state to other scripts.
 */
using UnityEngine;

public class Power2_scr : MonoBehaviour {
	
	public GameObject line_rend, line_coll, fire, laser_ray;
	
	public bool power_use1, can_use1, start_cool1, start_timer1;
	public float cool_down1, start_time1;
	
	public static bool start_laser, laser_on;
	
	public UILabel cool_text1, start_text1;
	
	// Use this for initialization
	void Start () {
		laser_on = false;
		if(MenuPage_Script.Dual_Stick == false)
		{
			// Outside dual-stick mode fire is looked up here, and each use of it below checks the
			// same flag first.
			fire=GameObject.Find("Fire");
		}
		start_laser=false;
		cool_down1=15f;
		start_time1=5f;
		power_use1=false;
		start_cool1=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(start_timer1)
		{

			if(start_time1>0f)
			{start_time1-=Time.deltaTime;
				laser_on=true;
			}
			else{
				laser_on=false;
				start_cool1=true;
				if(MenuPage_Script.Dual_Stick == false)
				{
				fire.GetComponent<shoot>().shoot_start=true;
				}
				laser_ray.SetActive(false);
				start_timer1=false;
				// After the first use, an activation lasts 10 seconds instead of the 5 set in
				// Start.
				start_time1=10f;
				start_laser=false;
			}
		}
		
		if(start_cool1)
		{
			if(cool_down1>0f)
				cool_down1-=Time.deltaTime;
			else if(cool_down1<=0f)
			{
				start_cool1=false;
				cool_down1=15f;
			}
		}
	}
	
	void OnClick()
	{
		if(!start_cool1)
		{
			if(MenuPage_Script.Dual_Stick == false)
			{
			fire.GetComponent<shoot>().shoot_start=false;
			}
			laser_ray.SetActive(true);
			start_laser=true;
			power_use1=true;
			start_timer1=true;
		}
	}
}
