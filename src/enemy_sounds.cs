/*
 * Plays an enemy's walk, attack or spawn sound to match the current state of its animator's base
 * layer, and mutes sounds while play is stopped. Each sound plays only when it is not already
 * playing and the sfx_pressed preference is 0.
 */
using UnityEngine;

public class enemy_sounds : MonoBehaviour
{
	public AudioSource walk_sound;

	public AudioSource attack_sound;

	public AudioSource spawn_sound;

	public AudioSource enemyBlastSound;

	public AudioSource flyingSound;

	public Animator enemy_animator;

	public bool once;

	public bool once_blast;

	public bool blast;

	public static bool enemy_die;

	public Follow follw_script;

	private void Start()
	{
		follw_script = GetComponent<Follow>();
		enemy_animator = GetComponentInChildren<Animator>();
		once = false;
		once_blast = false;
		blast = false;
	}

	private void Update()
	{
		// Pause, death, time-up, level-complete or a z_time other than 1 send control to the
		// muting branch below.
		if (!PauseScr.PausePressed && !Ray_cast.dead && !Ray_cast.TimeUp && !Ray_cast.Weldone && PauseScr.z_time == 1f)
		{
			if (enemy_animator.GetCurrentAnimatorStateInfo(0).IsName("Walk"))
			{
				if (walk_sound != null && !walk_sound.isPlaying && PlayerPrefs.GetInt("sfx_pressed") == 0)
				{
					walk_sound.GetComponent<AudioSource>().Play();
				}
			}
			else if (enemy_animator.GetCurrentAnimatorStateInfo(0).IsName("Attack"))
			{
				if (attack_sound != null && !attack_sound.isPlaying && PlayerPrefs.GetInt("sfx_pressed") == 0)
				{
					attack_sound.GetComponent<AudioSource>().mute = false;
					attack_sound.GetComponent<AudioSource>().Play();
				}
			}
			else if (enemy_animator.GetCurrentAnimatorStateInfo(0).IsName("Intro") && !once && spawn_sound != null && !spawn_sound.isPlaying && PlayerPrefs.GetInt("sfx_pressed") == 0)
			{
				spawn_sound.GetComponent<AudioSource>().Play();
				once = true;
			}
			if (flyingSound != null && PauseScr.z_time == 1f)
			{
				if (PlayerPrefs.GetInt("sfx_pressed") == 0)
				{
					flyingSound.mute = false;
				}
				else
				{
					flyingSound.mute = true;
				}
			}
		}
		else
		{
			// In the tutorial the attack sound is left unmuted.
			if (attack_sound != null && !Ray_cast.tutorial)
			{
				attack_sound.GetComponent<AudioSource>().mute = true;
			}
			if (flyingSound != null)
			{
				flyingSound.mute = true;
			}
		}
	}
}
