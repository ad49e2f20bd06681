using UnityEngine;

public class lvl_script : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Requests scene index 2 on every frame this object is active.
		Application.LoadLevel (2);
	}
}
