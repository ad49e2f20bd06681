using UnityEngine;

/// <summary>
/// Moves the first point of the attached LineRenderer to follow the start object every frame.
/// </summary>
public class line : MonoBehaviour {

	public LineRenderer line1;
	public GameObject start;
	public GameObject end;

	// Use this for initialization
	void Start () {
		line1 = gameObject.GetComponent<LineRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// Only index 0 is updated here; the end object is never read by this script.
		line1.SetPosition (0, new Vector3 (start.transform.position.x, start.transform.position.y, start.transform.position.z));
	}
}
