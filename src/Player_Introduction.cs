/*
 * Keeps the Z_Intro clip frozen at speed 0 from Start. On the first frame the static intro_start
 * is true, which Player_Intro sets, the clip plays at 0.6 speed, and once stops this from
 * repeating.
 */
using UnityEngine;

public class Player_Introduction : MonoBehaviour
{

    public static bool isIntroOver;
    public static bool  intro_start;
    public bool once;
    public bool play_intro;

	public bool start_camLerp;
    


    void Start ()
	{
		
        isIntroOver = false;
        play_intro = false;
        once = false;
        intro_start = false;
        gameObject.GetComponent<Animation>()["Z_Intro"].speed = 0f;
	}
	

	void Update ()
	{
		
        if (intro_start && !once)
        {
            gameObject.GetComponent<Animation>()["Z_Intro"].speed = 0.6f;
            play_intro = true;
            once = true;
        }

        if (!play_intro)
        {

        }

	}
}
