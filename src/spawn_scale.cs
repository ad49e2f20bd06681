/*
 * Brings a spawned enemy into play. Outside world 3 it grows every frame until its x scale reaches
 * scale_value. In world 3 it waits time_gap seconds and then enables its movement, AI, animation
 * and health components.
 */
using UnityEngine;

public class spawn_scale : MonoBehaviour {

	public float scale_factor;
	public float time_gap;
	public float timer;
	public float scale_value;

	public int  shot_count;
	public int No_Shots;
	public float ScalFacter;
	public float Original_Scale;
	public GameObject Gobi_HealthBar;
	public Follow follow;

	void Awake()
	{

	}

	void Start()
	{
		Gobi_HealthBar = GameObject.Find("Health_Reduse_Gobi");
		follow = this.gameObject.GetComponent<Follow>();
	}

	void Update () {
	

		if(PlayerPrefs.GetInt("World") != 3)
		{
			Vector3 Scale = transform.localScale;
		
			if(transform.localScale.x < scale_value)
			{
				// All three axes grow by scale_factor each frame, so the scale can pass
				// scale_value by up to one step; for example, starting at 0.9 with a step of 0.2
				// it stops at 1.1 when the target is 1.
				Scale.x = (transform.localScale.x + scale_factor);
				Scale.y = (transform.localScale.y + scale_factor);
				Scale.z = (transform.localScale.z + scale_factor);
				transform.localScale = Scale;
			}
		}
		else
		{

			if(timer > time_gap)
			{		
				// Once the gap has passed, these components are enabled again on every frame and
				// the timer stops counting.
				this.gameObject.GetComponent<Follow>().enabled = true;
				this.gameObject.GetComponent<NavMeshAgent>().enabled = true;
				this.gameObject.GetComponent<Enemy_AI>().enabled = true;
				this.gameObject.GetComponent<Animation>().enabled = true;
				this.gameObject.GetComponent<Enemy_HealthCount>().enabled = true;

				if(this.gameObject.name == "(S)Mushroom")
				{
					this.gameObject.GetComponent<enemy_attack>().enabled = true;
				}
			}
			else
			{
				timer += Time.deltaTime;
			}
		}
	}
}
