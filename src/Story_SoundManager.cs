/*
 * Plays the clip at the given index of audios through this object's AudioSource; an index outside
 * the list throws.
 */
using UnityEngine;
using System.Collections.Generic;

public class Story_SoundManager : MonoBehaviour {

	public List<AudioClip> audios;



	public AudioSource au_source;

	void Start () {

	au_source = gameObject.GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void story_sound(int choice)
	{
		au_source.PlayOneShot (audios[choice]);
	}
}
