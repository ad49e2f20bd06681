/*
 * Ends the intro story scene, either when the camera's animator reaches its Story_Over state or
 * when Skip is called. The once flag lets only the first of these trigger a scene change. A
 * Tutorial value other than 1 sends the player to the tutorial at world 1, level 1; otherwise the
 * player goes to the menu.
 */
using UnityEngine;

public class Story_Manager : MonoBehaviour {


	public bool once;


	public GameObject main_camera;

	public bool hasPro;

	
	/// <summary>
	/// Mirrors the inspector hasPro flag into PlayerPrefs and finds the camera by name; Update
	/// needs that camera to have an Animator.
	/// </summary>
	void Awake(){
	
		if (hasPro) {
			PlayerPrefs.SetInt ("hasPro", 1);
		} else {
				
			PlayerPrefs.SetInt ("hasPro", 0);
		}




	main_camera = GameObject.Find ("Main Camera");

	}
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt ("Tutorial") != 1) {
			if (main_camera.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Story_Over")&& !once) {

				once = true;
				PlayerPrefs.SetInt("Tutorial",0);
				PlayerPrefs.SetInt("World",1);
				PlayerPrefs.SetInt("level",1);
				PlayerPrefs.SetString("Load","Tutorial");
				Application.LoadLevel("Loading");
				
			}
		} else {
				if (main_camera.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Story_Over")&& !once) {
						
						once = true;
				
						PlayerPrefs.SetString ("Load", "MenuPage");
						Application.LoadLevel ("Loading");
						
				}
		}
	}

	/// <summary>
	/// Without hasPro, it fades straight to World1 or MenuPage through InitiateShader instead of
	/// going through the Loading scene.
	/// </summary>
	public void Skip() {

		if (PlayerPrefs.GetInt ("Tutorial") != 1) {
			if (!once) {
				once = true;
				PlayerPrefs.SetInt ("Tutorial", 0);
				PlayerPrefs.SetInt ("World", 1);
				PlayerPrefs.SetInt ("level", 1);

				if (hasPro) {
						PlayerPrefs.SetString ("Load", "Tutorial");
						Application.LoadLevel ("Loading");
				} else {
						InitiateShader.Fade (Application.loadedLevelName, Color.black, 1.0f, "World1");
				}
			}
		} else {
				if (!once) {
						once = true;
						if (hasPro) {
								PlayerPrefs.SetString ("Load", "MenuPage");
								Application.LoadLevel ("Loading");
						} else {
								InitiateShader.Fade (Application.loadedLevelName, Color.black, 1.0f, "MenuPage");
						}
				}
		}
	}
	
}
