/*
 * Skip loads the scene named MenuPage when called.
 */
using UnityEngine;

public class strotySkip : MonoBehaviour {

	void Start () {
	

	}
	

	void Update () {
	
	}

	public void Skip()
	{
		Application.LoadLevel("MenuPage");
	}
}
