/*
 * Clears the shared static near flag in Start and passes attack calls straight to en_attack.
 */
using UnityEngine;

public class melee_Attack : MonoBehaviour {
	public enemy_attack en_attack;

	public static bool near;
	// Use this for initialization
	void Start () {
		near = false;

	}
	public void attack(){
		en_attack.Attack ();

	}

}
