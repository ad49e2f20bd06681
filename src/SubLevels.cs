/*
 * Handles a level button. A click either stores the world and level in Ray_cast and PlayerPrefs
 * and loads the scene whose build index equals the world number, or, when showdetail is set, shows
 * a details object found by name and hidden at Start.
 */
using UnityEngine;

public class SubLevels : MonoBehaviour
{
    public int world;
    public int level;
    public bool showdetail;
    public string detailpage;
    public GameObject detail;
    // Use this for initialization
    void Start()
    {

        if (showdetail)
        {
            // GameObject.Find only finds active objects, so the details object must be active when
            // Start runs.
            detail = GameObject.Find(detailpage);
            detail.SetActive(false);
        }
    }

    void OnClick()
    {
        if (!showdetail)
        {
            Ray_cast.level = level;
            PlayerPrefs.SetInt("World", world);
            PlayerPrefs.SetInt("level", level);

            Application.LoadLevel(world);

        }
        else
        {
            detail.SetActive(true);
        }

    }
}
