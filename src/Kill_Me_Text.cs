/*
 * Shows this text only while the "Tutorial" preference isn't 1, and turns it to face the main
 * camera every frame. When Tutorial is 0, it deactivates itself after two seconds.
 */
using UnityEngine;

public class Kill_Me_Text : MonoBehaviour
{
    public Transform lookCam;
    float Timer;
    bool one_time;

    void Awake()
    {
        if (PlayerPrefs.GetInt("Tutorial") == 1)
        {
            gameObject.SetActive(false);
        }

        else
        {
            gameObject.SetActive(true);
        }
    }
    void Start()
    {
        lookCam = GameObject.Find("Main Camera").transform;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("Tutorial") == 0 && !one_time)
        {
            Timer += Time.deltaTime;

            // Timer only accumulates while Tutorial is 0, so the two seconds count from the first
            // frame Update runs with that setting.
            if (Timer >= 2f)
            {
                gameObject.SetActive(false);
                one_time = false;
            }
        }
        transform.LookAt(lookCam);
    }
}
