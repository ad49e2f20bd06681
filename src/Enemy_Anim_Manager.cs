using UnityEngine;

/// <summary>
/// Shared animation flags. Being static, they are reset by whichever instance runs Start.
/// </summary>
public class Enemy_Anim_Manager : MonoBehaviour {

	public static bool Walk;
	public static bool Reaction;
	public static bool Attack;
	public static bool Death;
	// Use this for initialization
	void Start () {
		Walk = false;
		Reaction = false;
		Attack = false;
		Death = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
