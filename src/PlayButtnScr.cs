/*
 * On click, looks up the object named Text and sets its Animator's IsPlay bool to true.
 */
using UnityEngine;

public class PlayButtnScr : MonoBehaviour
{
    public GameObject Text;
    void OnClick()
    {
        Text = GameObject.Find("Text");
        Animator anim = Text.GetComponent<Animator>();
        anim.SetBool("IsPlay", true);
   }
}
