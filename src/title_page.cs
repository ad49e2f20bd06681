/*
 * Shows the title for two seconds, then navigates once: a first run (Tutorial preference not 1)
 * sets world and level to 1 and heads for the tutorial or World1, otherwise the menu is the
 * target; hasPro, also saved to PlayerPrefs, chooses between the Loading scene and a fade.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class title_page : MonoBehaviour {
	public float timer;       // Seconds to wait before loading first scene
	public float temp;
	public bool once;
	public bool hasPro;
	// Use this for initialization
	void Start () {

		timer = 2f;
		if (hasPro) {
			PlayerPrefs.SetInt ("hasPro", 1);

		} else {
			PlayerPrefs.SetInt ("hasPro", 0);

		}
	}

	void LateUpdate()
	{
		if (temp < timer) {
			
			temp += Time.deltaTime;

		} else 
		{
			if (PlayerPrefs.GetInt("Tutorial")!=1) {
				// once keeps the navigation from repeating on later frames after the timer has
				// elapsed.
				if (!once) {
					once = true;
					PlayerPrefs.SetInt("Tutorial",0);
					PlayerPrefs.SetInt ("World", 1);
					PlayerPrefs.SetInt ("level", 1);
					if (hasPro==true) {
						PlayerPrefs.SetString("Load","Tutorial");
						Application.LoadLevel("Loading");
					} else {
						InitiateShader.Fade (Application.loadedLevelName, Color.black, 1f, "World1");
					}

				}
			} else {
				if (!once) {
					once = true;
					if (hasPro==true) {
						PlayerPrefs.SetString("Load","MenuPage");
						Application.LoadLevel("Loading");
					} else {
						InitiateShader.Fade (Application.loadedLevelName, Color.black, 1f, "MenuPage");
					}

				}
			}


		}

	}
}
