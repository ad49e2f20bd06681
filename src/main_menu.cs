/*
 * Handles a menu button click whose action comes from the main, retry, next and play flags set on
 * the object. The flags are checked in turn, so more than one can act on one click.
 */
using UnityEngine;

public class main_menu : MonoBehaviour {
	
	public bool main;
	public bool retry;
	public bool next;
	public bool play;
	public UIPanel anch1;
	public UIPanel anch2, anch3, anch4;
	public int levell;
	// Use this for initialization
	void Start () {
		levell = PlayerPrefs.GetInt("level");
		anch1 = GameObject.Find("Anchor1").GetComponentInChildren<UIPanel>();
		anch2 = GameObject.Find("Anchor2").GetComponentInChildren<UIPanel>();
		anch3 = GameObject.Find("Anchor3").GetComponentInChildren<UIPanel>();
	}
	
	void OnClick(){
		if (play) {
				// play turns on all three panels only when the first one is off.
				if (!anch1.enabled) {	
				
					anch1.enabled = true;
					anch2.enabled = true;
					anch3.enabled = true;
			}
		}
		if (main) {
			Time.timeScale = 1;
			Application.LoadLevel (0);
		}
		// Time scale goes back to 1 before a scene load, so the loaded scene runs at normal speed.
		if (retry) {
			Time.timeScale = 1;
			En_Spawn.stop_time = false;
			Application.LoadLevel (Application.loadedLevel);
		}

		if (next) {
			Time.timeScale = 1;
			if(PlayerPrefs.GetInt("World") == 1){
				En_Spawn.stop_time = false;
				// next saves level + 1, so 4 becomes 5. World 1 then loads scene 1; any other
				// world is stored as 2 and loads scene 2.
				levell = PlayerPrefs.GetInt("level")+1;
				PlayerPrefs.SetInt("level", levell);
				Application.LoadLevel(1);
			}else{
				PlayerPrefs.SetInt("World", 2);
				levell = PlayerPrefs.GetInt("level")+1;
				PlayerPrefs.SetInt("level", levell);
				Application.LoadLevel(2);
			}
			
		}
	}
}
