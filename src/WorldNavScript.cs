/*
 * Draws two immediate-mode GUI buttons every frame. Pressing one stores world 1 or 2 in the static
 * w_lvl and in the "World" preference, then loads scene index 1.
 */
using UnityEngine;
public class WorldNavScript : MonoBehaviour {

    public static int w_lvl;

    void OnGUI()
    {

        if (GUI.Button(new Rect(Screen.width / 2 - 80, 10, 210, 50), "World1"))
        {
            w_lvl = 1;
            PlayerPrefs.SetInt("World", 1);
            Application.LoadLevel(1);
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 80, 70, 210, 50), "World2"))
        {
            w_lvl = 2;
            PlayerPrefs.SetInt("World", 2);
            Application.LoadLevel(1);
        }
    
    }
   

}
