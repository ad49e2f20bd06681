/*
 * Debug-only level helper that, in Awake, switches itself off in world 3 or when debugg is clear,
 * and otherwise fills fixed heights and widths and locates the enemy spawner.
 */
using UnityEngine;


public class Level_Debug : MonoBehaviour {

	public bool debugg;
	public Spawn_Enemy spn_enemy;
	public float height1;
	public float height2;
	public float height3;
	public float height4;
	public float width1;
	public float width2;
	public float width3;
	public Camera cam_player;
	
	void Awake () {

		if (PlayerPrefs.GetInt ("World") == 3)
			enabled = false;

		else { if (debugg) {
			
			height1 = 2f;
			height2 = 2.5f;
			height3 = 3f;
			height4 = 1.8f;
			width1 = width2 = 26.17f;
			width3 = 60f;
			// Throws if no object is named "_Spawn_Enemies", since Find then returns null.
			spn_enemy = GameObject.Find ("_Spawn_Enemies").GetComponent<Spawn_Enemy> ();
		} else
			enabled = false;

	}
	}

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnGUI(){

	}
}
