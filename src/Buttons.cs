/*
 * Drives the forward steps of the same menu state machine that BackAndroidkey rewinds, working
 * through InstAnimator's shared animators, objects and switchkey code. Each instance is set up in
 * the Inspector by four flags, and one click runs every block whose flag and switchkey value both
 * match. Tap-to-play moves 0 to 1, world one moves 1 to 2, world two loads a scene from 1, and
 * back moves 2 or 3 to 1 and 1 to 0. Each transition sets Animator booleans, toggles objects, then
 * writes the new switchkey.
 */
using UnityEngine;

public class Buttons : MonoBehaviour
{
    /// <summary>
    /// Inspector flags choosing this button's role; more than one may be set on the same object.
    /// </summary>
    public bool taptoplay;
    public bool world1;
    public bool world2;
    public bool back;

    void Start()
    {
    
    }


    /// <summary>
    /// The blocks are separate ifs, not else-ifs, so a button flagged both taptoplay and world1
    /// would go from 0 through 1 to 2 in one click, because the first block sets switchkey to 1
    /// before the second tests it.
    /// </summary>
    void OnClick()
    {

        if (taptoplay && InstAnimator.switchkey == 0)
        {
            InstAnimator.backs.SetActive(true);
            InstAnimator.tapplays.SetBool("exit",true);
            InstAnimator.bgs.SetBool("exit", true);
            InstAnimator.titles.SetBool("exit", true);
            InstAnimator.w1s.SetActive(true);
            InstAnimator.w2s.SetActive(true);
            InstAnimator.world1s.SetBool("enter", true);
            InstAnimator.world2s.SetBool("enter", true);
            InstAnimator.buttonss.SetActive(true);
            InstAnimator.welcomes.SetActive(true);
            InstAnimator.bonuslevels.SetActive(true);
            InstAnimator.switchkey = 1;
        }
        if (world1 && InstAnimator.switchkey == 1 )
        {
            InstAnimator.backs.SetActive(true);
            InstAnimator.world1s.SetBool("enter", false);
            InstAnimator.world2s.SetBool("enter", false);
            InstAnimator.buttonss.SetActive(false);
            InstAnimator.welcomes.SetActive(false);
            InstAnimator.w1s.SetActive(false);
            InstAnimator.w2s.SetActive(false);
            InstAnimator.levelSelects.SetBool("enter",true);
            InstAnimator.levelselect_texts.SetBool("enter", true);
            InstAnimator.zombiecools.SetBool("enter", true);            
            InstAnimator.switchkey = 2;            
        }
        if (world2 && InstAnimator.switchkey == 1)
        {
            // The PlayerPrefs write below still runs because LoadLevel returns to this method; it
            // stores 3 under World, the same value Zombie_Survial stores.
            Application.LoadLevel(3);
            PlayerPrefs.SetInt("World", 3);
        }
        if (back)
        {
            // Back acts only at 1, 2 or 3; at 0 a back click changes nothing.
            if (InstAnimator.switchkey == 1)
            {
                InstAnimator.backs.SetActive(false);
                InstAnimator.tapplays.SetBool("exit", false); InstAnimator.bgs.SetBool("exit", false);
                InstAnimator.titles.SetBool("exit", false);
                InstAnimator.world1s.SetBool("enter", false);
                InstAnimator.world2s.SetBool("enter", false);
                InstAnimator.buttonss.SetActive(false);
                InstAnimator.welcomes.SetActive(false);
                InstAnimator.w1s.SetActive(false);
                InstAnimator.w2s.SetActive(false);
                InstAnimator.bonuslevels.SetActive(false);
                InstAnimator.switchkey = 0;

            }
            else if (InstAnimator.switchkey == 2)
            {
                InstAnimator.backs.SetActive(true);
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

            }
        }
    }

}
