/*
 * Times how long a pooled effect or pickup stays active, then either deactivates it or starts its
 * exit animation. Start picks a lifetime from the flags that are set, and OnEnable resets the
 * clock so a reused object starts again from zero. Update tries its branches in order: the zombie
 * hit spark, then coins, then anything that is not a pot, then bags. Because of that order, an
 * object with pot_dest set and coin_dest clear ends up in the bag branches.
 */
using UnityEngine;

public class particle_destroy : MonoBehaviour {

	public bool death_particle;
	public bool shot_particle;
	public bool coin_dest;
	public bool pot_dest;
	public bool heli_dest;
	public bool gen_particle;
	public bool hit_particle;
	public bool bag_destroy;
	public float dest_time;
	public float current_time;
	public Animator coin_Anim;
	public Animator bag_anim;
	void Start () {
	
		current_time = 0f;
		if(gen_particle)
			dest_time = 0.7f;
		// Later checks override earlier ones, so with both gen_particle and hit_particle set the
		// lifetime is 3.5 seconds.
		if(death_particle)
			dest_time = 1f;
		if(hit_particle)
			dest_time = 3.5f;
		if(shot_particle)
			dest_time = 0.5f;
		if(coin_dest)
			dest_time = 5f;
		if(pot_dest)
			dest_time = 7f;
		if(heli_dest)
			dest_time = 7f;

		if(this.gameObject.name == "Money_Sac" || this.gameObject.name == "Money_Sac(Clone)")
		{
			bag_destroy = false;
		}
	}
	
	void OnEnable()
	{
		current_time = 0f;
	}

	void Update () {

		if(this.gameObject.name == "Coin" || this.gameObject.name == "Coin(Clone)")
		{
			if(coin_Anim != null)
			{
				if(coin_Anim.GetCurrentAnimatorStateInfo(0).IsName("Coin_Destroy"))
				{
					this.gameObject.SetActive(false);				
				}
			}
		}

		if(this.gameObject.name == "Zombie_Hit_Spark")
		{
			if(current_time >= dest_time)
			{
				// Each spark that expires lowers the shared enemy_attack.hit counter, which never
				// goes below zero.
				if(enemy_attack.hit > 0)
				{
					enemy_attack.hit--;
				}
				this.gameObject.SetActive(false);
			}
			else
			{
				current_time += Time.deltaTime;
			}
		}
		
		else if(coin_dest)
		{
			if(current_time >= dest_time)
			{
				if(this.gameObject.name == "Coin" || this.gameObject.name == "Coin(Clone)")
				{
				
					// The coin is not deactivated here; the check at the top of Update does that
					// once the animator reaches Coin_Destroy.
					coin_Anim.SetBool("Coin_Dest", true);
				}
			}

			else if(Ray_cast.world == 3)
			{
				// In world 3 the clock stops while Area_coll's sec_cam is set.
				if(!Area_coll.instance.sec_cam)
				{
					current_time += Time.deltaTime;
				}
			}
			else
			{
				
				current_time += Time.deltaTime;
				
			}
		}

		else if(!pot_dest)
		{
			if(current_time >= dest_time)
			{
				this.gameObject.SetActive(false);
			}
			else if(Ray_cast.world == 3)
			{
				if(!Area_coll.instance.sec_cam)
				{
					current_time += Time.deltaTime;
				}
				
			}
			else
			{
				
				current_time += Time.deltaTime;
				
			}
		}

		else if(!bag_destroy)
		{
			if(current_time >= dest_time)
			{
				bag_anim.SetBool("Bag_Dest", true);
				// The flag makes the animation start only once; later frames fall through to the
				// Money_Bag state check.
				bag_destroy = true;
			}
			else
			{
				
				current_time += Time.deltaTime;
				
			}
		}

		else if (this.gameObject.name == "Money_Bag" || this.gameObject.name == "Money_Bag(Clone)") {
			if(bag_anim != null)
			{
				if(bag_anim.GetCurrentAnimatorStateInfo(0).IsName("Bag_Destroy"))
				{
					this.gameObject.SetActive(false);
				}
			}
		}

	}
}
