/*
 * Tells Bullet_Pool and active_check to fire while the UI button is held, or on the frame S goes
 * down. OnPress takes the press and release events and keeps the shooting flag in step with them.
 */
using UnityEngine;

public class shoot : MonoBehaviour {

	public GameObject gun1;
	public bool shooting;
	public bool shoot_start;
	public UIEventTrigger trigger;
	public ParticleEmitter spark;
	public Bullet_Pool bull_pool;
	public GameObject ZombiePlayer;
	public int Bullet_Count;

	void Start () {
	
		ZombiePlayer = GameObject.FindGameObjectWithTag("zombiePlayer");

		bull_pool = GameObject.Find("GunCube3").GetComponent<Bullet_Pool>();
		spark = GameObject.Find ("Sparks").GetComponent<ParticleEmitter>();
		shoot_start = true;
		shooting = false;
	}
	

	void Update () {
	
		if(shooting || Input.GetKeyDown(KeyCode.S))
		{
				// While stop_time is set the flags stay as they were, so a shot that has already
				// started keeps firing.
				if(!En_Spawn.stop_time)
				{	
					active_check.start_shoot = true;
					bull_pool.shoot = true;
					if(DemoRpgCharaCS.start_walk)
					{
						
					}
				}
		}
		else
		{
			bull_pool.shoot = false;
			active_check.start_shoot = false;
		}
	}

	void OnPress(bool ispress)
	{
		if (ispress) {
			shooting = true;
		} else {
			shooting = false;
		}
	}
}
