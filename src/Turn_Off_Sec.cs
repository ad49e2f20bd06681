/*
 * Shows this object at Start only when the saved level is 18, 19, 21 or 27, and hides it on every
 * other level.
 */
using UnityEngine;
using System.Xml.Serialization;

public class Turn_Off_Sec : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

        if (PlayerPrefs.GetInt("level") == 18 || PlayerPrefs.GetInt("level") == 19 || PlayerPrefs.GetInt("level") == 21 || PlayerPrefs.GetInt("level") == 27)
        {
            gameObject.SetActive(true);

        }
        else
        {
            gameObject.SetActive(false);
        }
    }

}
