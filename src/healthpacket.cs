using UnityEngine;

/// <summary>
/// This component holds no behaviour yet, because Start is empty.
/// </summary>
public class healthpacket : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
}
