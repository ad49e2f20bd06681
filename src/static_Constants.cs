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
	
		// The last instance to start becomes the shared one; it persists across scene loads to
		// carry kill counts.
		instance = this;
		DontDestroyOnLoad(this);
	}
}
