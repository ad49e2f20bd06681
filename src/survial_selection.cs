/*
 * Button handlers for survival mode: starting it saves world and level preferences and reloads the
 * scene, while back and market only set static flags that other scripts read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class survial_selection : MonoBehaviour {

	public GameObject survial_market_page;
	public GameObject survival_camera;
	public static bool market_survial_pressed;
	
	// Use this for initialization
	void Start () {
		market_survial_pressed = false;
	}
	
	// Update is called once per frame
	void Update () {
		}

	public void Go_survial()
	{
		En_Spawn.stop_time=false;
		PlayerPrefs.SetInt ("World", 3);
		PlayerPrefs.SetInt("levelinfo",0);
		// Reloads the current scene through a fade, passing the world value just saved (3).
		InitiateShader.Fade (Application.loadedLevelName, Color.black, 1f, PlayerPrefs.GetInt ("World"));
	}



	public void back_survial()
	{
		MenuPage_Script.Survial_butt_clicked=false;
	}

	public void market_surval()
	{
		market_survial_pressed = true;
	}
}
