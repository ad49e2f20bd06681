/*
 * Heals the player by HealthPower through the static Ray_cast.health when a Player-tagged collider
 * enters, then deactivates the pickup.
 */
using UnityEngine;

public class healthCollChech : MonoBehaviour {

	public int  HealthPower ;
	public Survival_Waves survival ;

	
	public AudioSource HealthPackCollect_Sound;

	void Start () {
		survival = transform.gameObject.GetComponent<Survival_Waves>();
	}



	void Update () {

	}




	
	void OnTriggerEnter(Collider col)
	
	{
		
		if (col.gameObject.tag=="Player")
		{
			// At 100 or more, health is set to exactly 100.
			if(Ray_cast.health >= 100)
			{
				transform.gameObject.SetActive(false);
				Ray_cast.health =100f;
			}
			else
			{
				Ray_cast.health = Ray_cast.health + HealthPower;
				transform.gameObject.SetActive(false);

			}
		}
		

	}	
}
