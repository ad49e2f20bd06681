using UnityEngine;

public class tunzu_dest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Keeps only whichever of Level 18 or 19 matches the saved level; other levels keep both.
	if (gameObject.name=="Level 18" && PlayerPrefs.GetInt("level")==19) {
			gameObject.SetActive(false);
		}
		if (gameObject.name=="Level 19" && PlayerPrefs.GetInt("level")==18) {
					gameObject.SetActive(false);
				}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
