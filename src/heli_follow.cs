using UnityEngine;

/// <summary>
/// This component does nothing at runtime, because both Start and Update are empty.
/// </summary>
public class heli_follow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
