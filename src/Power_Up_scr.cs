/*
 * Drives a tornado power button. OnClick is accepted only outside cooldown and starts a 5-second
 * phase. During it the cyclone particles emit, and once coll_time runs out the PowerUp_Cyl
 * collider turns on. Afterwards the cylinder's collider and renderer are switched off, emission
 * stops, and st_cool counts 3 seconds. A 5-second cooldown then fills tornado_fill from 0 to 1.
 */
using UnityEngine;

public class Power_Up_scr : MonoBehaviour {
	
	public GameObject power_cyl;
	
	public bool power_use, can_use, start_cool, start_timer;
	public float cool_down, start_time, coll_time, coll_time2, st_cool;
	
	public GameObject[] cyclone;
	
	public UILabel cool_text, start_text;
	
	public UISprite tornado_fill;
	
	// Use this for initialization
	void Start () {
		tornado_fill = GameObject.Find("Tornado_Fill").GetComponent("UISprite") as UISprite;
		cyclone = new GameObject[4];
		// This replaces the 4-slot array allocated above. Both loops index 0 to 3, so at least
		// four objects must carry the tag.
		cyclone=GameObject.FindGameObjectsWithTag("cyclone_part");
		// In world 1 below level 6 the button is hidden and cannot be clicked.
		if(PlayerPrefs.GetInt("World")==1 && PlayerPrefs.GetInt("level") <6)
		{
			gameObject.GetComponentInChildren<UISprite>().enabled=false;
			gameObject.GetComponent<Collider>().enabled=false;
		}
		coll_time=1f;
		cool_down=0f;
		start_time = 5.0f;
		st_cool=3.0f;
		power_cyl=GameObject.Find("PowerUp_Cyl");
		power_use=false;
		start_cool=false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(start_timer)
		{
			
			if(start_time>0f)
			{
				start_time-=Time.deltaTime;
				
				if(coll_time>0f)
					coll_time-=Time.deltaTime;
				else
					power_cyl.GetComponent<Collider>().enabled=true;
				for(int i=0; i<4;i++)
				{
					cyclone[i].gameObject.GetComponent< ParticleSystem >().enableEmission=true;
				}
			}
			else {
				power_cyl.GetComponent<Collider>().enabled=false;
				power_cyl.GetComponent<Renderer>().enabled=false;
				for(int i=0; i<4;i++)
				{
					cyclone[i].gameObject.GetComponent< ParticleSystem >().enableEmission=false;
				}
				if(st_cool>0f)
					st_cool-=Time.deltaTime;
				else
				{
					start_cool=true;
					start_timer=false;
					start_time = 5.0f;
					// After the first use, the collider waits 4 seconds per activation instead of
					// the 1 second set in Start.
					coll_time=4.0f;
				}
			}
		}
		
		if(start_cool)
		{
			if(cool_down<5f)
			{	cool_down+=Time.deltaTime;
				// For example, 2.5 seconds into cooldown the fill is 2.5 / 5 = 0.5.
				tornado_fill.fillAmount= cool_down/5f;
			}
			else{
				cool_down=0f;
				st_cool=3.0f;
				tornado_fill.fillAmount= 0f;
				start_cool=false;
			}
		}
	}
	
	void OnClick()
	{
		if(!start_cool)
		{
			power_use=true;
			start_timer=true;
		}
	}
}
