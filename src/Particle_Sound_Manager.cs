/*
 * Each time the object is enabled, it mutes this object's AudioSource unless the sfx_pressed
 * preference is 0.
 */
using UnityEngine;

public class Particle_Sound_Manager : MonoBehaviour
{
    void OnEnable ()
	{
		if (PlayerPrefs.GetInt ("sfx_pressed") == 0) {
			GetComponent<AudioSource> ().GetComponent<AudioSource> ().mute = false;
		} else {
			GetComponent<AudioSource> ().GetComponent<AudioSource> ().mute = true;
		}

	
	}

}
