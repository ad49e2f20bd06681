/*
 * Handles the device back key by stepping the menu back one screen, using the static
 * InstAnimator.switchkey shared with Buttons as the current screen code. Each frame Update checks
 * for a new Escape press and then undoes what the matching forward step in Buttons turned on. From
 * 1 it reverses the title exit animations and hides the world choice. From 2 or 3 it closes a
 * level selection panel and restores the world choice. At 0 a press does nothing.
 */
using UnityEngine;

public class BackAndroidkey : MonoBehaviour
{

    void Start()
    {
  }

    void Update()
    {

        // Android back button is KeyCode.Escape in Unity
		if (Input.GetKeyDown(KeyCode.Escape))
		{
            if (InstAnimator.switchkey == 1)
            {
				InstAnimator.tapplays.SetBool("exit", false);
				InstAnimator.bgs.SetBool("exit", false);
				InstAnimator.titles.SetBool("exit", false);
                InstAnimator.world1s.SetBool("enter", false);
                InstAnimator.world2s.SetBool("enter", false);
                InstAnimator.buttonss.SetActive(false);
                InstAnimator.welcomes.SetActive(false);
                InstAnimator.w1s.SetActive(false);
                InstAnimator.w2s.SetActive(false);
                // After this, a further press does nothing, since no branch matches 0.
                InstAnimator.switchkey = 0;
                InstAnimator.backs.SetActive(false);
            }
            else if (InstAnimator.switchkey == 2)
            {
                InstAnimator.w1s.SetActive(true);
                InstAnimator.w2s.SetActive(true);
                InstAnimator.world1s.SetBool("enter", true);
                InstAnimator.world2s.SetBool("enter", true);
                InstAnimator.buttonss.SetActive(true);
                InstAnimator.welcomes.SetActive(true);
                InstAnimator.levelSelects.SetBool("enter", false);
                InstAnimator.levelselect_texts.SetBool("enter", false);
                InstAnimator.zombiecools.SetBool("enter", false);
                InstAnimator.switchkey = 1;
                InstAnimator.backs.SetActive(true);
            }
            else if (InstAnimator.switchkey == 3)
            {
                InstAnimator.w1s.SetActive(true);
                InstAnimator.w2s.SetActive(true);
                InstAnimator.world1s.SetBool("enter", true);
                InstAnimator.world2s.SetBool("enter", true);
                InstAnimator.buttonss.SetActive(true);
                InstAnimator.welcomes.SetActive(true);
                InstAnimator.level2Selects.SetBool("enter", false);
                InstAnimator.level2select_texts.SetBool("enter", false);
                InstAnimator.zombie2cools.SetBool("enter", false);
                InstAnimator.switchkey = 1;
                InstAnimator.backs.SetActive(true);
            }
		}
    }
}
