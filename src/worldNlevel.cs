/*
 * Caches the saved world and level preferences in statics at Start.
 */
using UnityEngine;

public class worldNlevel : MonoBehaviour {

	public static int world;
	public static int level;


	// Use this for initialization
	void Start () {
		world=PlayerPrefs.GetInt("World");
		level=PlayerPrefs.GetInt("level");
	}
}
