/*
 * Turns on a particle system's object and enables its emission, one method for the blast and one
 * for the dust.
 */
using UnityEngine;

public class Story_Particle : MonoBehaviour {

	public ParticleSystem blast_part;



	public ParticleSystem dust_particle;


	public void particle()
	{
		blast_part.gameObject.SetActive (true);
		blast_part.enableEmission = true;
		
	}

	public void dustt_particle()
	{
		dust_particle.gameObject.SetActive (true);
		dust_particle.enableEmission = true;
		
	}
	
}
