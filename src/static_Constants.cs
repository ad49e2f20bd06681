using UnityEngine;

public class static_Constants : MonoBehaviour {


	public int crazyDieCount;
	public int mushroomDieCount;
	public int pumpkinDieCount;
	public int calabsDieCount;
	public int gobiDieCount;
	public int snailDieCount;
	public int cornDieCount;
	public int wildrootDieCount;
	public int dlDieCount;
	public int pumkinKillCountWithBag;

	public static static_Constants instance;

	void Start () {
	
		// The first instance to start stays the shared one; it persists across scene loads to
		// carry kill counts. A copy that a later load of its scene brings is destroyed.
		if (instance != null && instance != this) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(this);
	}
}
