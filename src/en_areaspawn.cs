using UnityEngine;

/// <summary>
/// Has no behaviour yet; every method body is empty.
/// </summary>
public class en_areaspawn : MonoBehaviour {

	public en_areaspawn() {
	}
	
	public void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	private void dec_area() {
	}
}
