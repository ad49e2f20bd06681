/*
 * Looks up the tagged player's Ray_cast component and three named text objects once in Start, then
 * every frame copies the kill count and the static Ray_cast health value into GUIText labels.
 */
using UnityEngine;

public class labelUpdate : MonoBehaviour {

	public Ray_cast ray_scr;
	public GameObject Player;
	public static GameObject score_text; 
	public GameObject health_text;
	public GameObject kill_text; 

	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag ("Player");
		ray_scr = Player.GetComponent<Ray_cast> ();
		score_text = GameObject.Find ("GoldText");
		kill_text = GameObject.Find ("KillText");
		health_text = GameObject.Find ("HealthText");
	}


	void Update () {

		kill_text.GetComponent<GUIText> ().text = "" + ray_scr.kills;
		health_text.GetComponent<GUIText> ().text = "" + Ray_cast.health;
	} 
} // end of Class    
