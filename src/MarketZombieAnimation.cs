/*
 * Drives the market preview zombie from saved equipment flags every frame. When neither the weapon
 * market flag nor the market menu flag is set, the model is turned to face 180 degrees on Y and
 * hidden after more than 30 such frames. Each frame it then sets animator bools and weapon
 * visibility from Weapen_Equip0 to 3 and shows upgrade children 0 to 4 from the upgrade_Equip
 * flags. It also swaps the body texture to match the first costume flag found.
 */
using UnityEngine;

public class MarketZombieAnimation : MonoBehaviour {

	public Animator ZombieAnimation;
	public GameObject Weapens, Upgrades, Castooms, DualWeapen, Zbody;
	public GameObject zombieCharParent;
	public Texture2D ZNormnal,ZcowBoy,ZJean,ZPirate,ZMagision,ZCrimpson;
	int zombiePlayerDelay;
	public Animator ZombieCharAnim;

	void Awake () {

		ZombieAnimation = new Animator ();
		// Update drives this Animator, so the GameObject must carry one.
		ZombieAnimation = gameObject.GetComponent<Animator> ();

	}
	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (WeapenSelectionScript.WeapenMarket_pressed || market_page_script.market_inMenu) {
		} else {
			gameObject.transform.localEulerAngles = new Vector3 (0, 180, 0);
			// Counts frames spent outside the market; deactivation happens on the 31st, and
			// resetting to 0 lets the next exit wait the same number of frames.
			zombiePlayerDelay = zombiePlayerDelay + 1;
			if (zombiePlayerDelay > 30) {
				gameObject.SetActive (false);
				zombiePlayerDelay = 0;
			}
		}


		// With no weapon slot equipped, the model falls back to the idle pose.
		if (PlayerPrefs.GetInt ("Weapen_Equip0") == 0 && PlayerPrefs.GetInt ("Weapen_Equip1") == 0 && PlayerPrefs.GetInt ("Weapen_Equip2") == 0 && PlayerPrefs.GetInt ("Weapen_Equip3") == 0) {
			ZombieAnimation.SetBool ("Idle", true);
			ZombieAnimation.SetBool ("Blaster&Laser", false);
			ZombieAnimation.SetBool ("dualGun", false);
			ZombieAnimation.SetBool ("PhotonGun", false);
		}

		// Animation follows a fixed priority, slot 0 over 1 over 2 or 3, whatever i is, while
		// visibility is set per slot; e.g. slots 1 and 3 both set gives PhotonGun with children 1
		// and 3 shown. Weapens needs at least four children.
		for (int i = 0; i <=3; i++) {
			if (PlayerPrefs.GetInt ("Weapen_Equip"+i) == 1) {

				if (PlayerPrefs.GetInt ("Weapen_Equip0") == 1) {
					DualWeapen.SetActive (true);
					ZombieAnimation.SetBool ("dualGun", true);
					ZombieAnimation.SetBool ("Blaster&Laser", false);
					ZombieAnimation.SetBool ("PhotonGun", false);
					ZombieAnimation.SetBool ("Idle", false);


				} else if (PlayerPrefs.GetInt ("Weapen_Equip1") == 1) {
					DualWeapen.SetActive (false);
					ZombieAnimation.SetBool ("PhotonGun", true);
					ZombieAnimation.SetBool ("Blaster&Laser", false);
					ZombieAnimation.SetBool ("dualGun", false);
					ZombieAnimation.SetBool ("Idle", false);

				} else if (PlayerPrefs.GetInt ("Weapen_Equip2") == 1 || PlayerPrefs.GetInt ("Weapen_Equip3") == 1){

					DualWeapen.SetActive (false);
					ZombieAnimation.SetBool ("Blaster&Laser", true);
					ZombieAnimation.SetBool ("dualGun", false);
					ZombieAnimation.SetBool ("PhotonGun", false);
					ZombieAnimation.SetBool ("Idle", false);
				}
				Weapens.transform.GetChild (i).gameObject.SetActive (true);
			}else {
				Weapens.transform.GetChild (i).gameObject.SetActive (false);
			}

		}

		// Upgrades needs at least six children: 0 to 4 here and 5 for the costume check below.
		for (int i = 0; i<=4; i++) {
			if (PlayerPrefs.GetInt ("upgrade_Equip"+i) == 1) {
				Upgrades.transform.GetChild (i).gameObject.SetActive (true);
			}else {
				Upgrades.transform.GetChild (i).gameObject.SetActive (false);
			}
		}
		
		// Checks costumes 5 to 9 in order and uses the first flag set; only costume 9 shows
		// Upgrades child 5, and with none set the normal texture applies.
		if (PlayerPrefs.GetInt ("upgrade_Costoom_Equip5") == 1) {
			Zbody.GetComponent<Renderer> ().material.mainTexture = ZcowBoy;
			Upgrades.transform.GetChild(5).gameObject.SetActive(false);
		    
		} else if (PlayerPrefs.GetInt ("upgrade_Costoom_Equip6") == 1) {
			Zbody.GetComponent<Renderer> ().material.mainTexture = ZPirate;
			Upgrades.transform.GetChild(5).gameObject.SetActive(false);
		    
		} else if (PlayerPrefs.GetInt ("upgrade_Costoom_Equip7") == 1) {
			Zbody.GetComponent<Renderer> ().material.mainTexture = ZJean;
			Upgrades.transform.GetChild(5).gameObject.SetActive(false);
		    
		} else if (PlayerPrefs.GetInt ("upgrade_Costoom_Equip8") == 1) {
			Zbody.GetComponent<Renderer> ().material.mainTexture = ZMagision;
			Upgrades.transform.GetChild(5).gameObject.SetActive(false);
		    
		} else if (PlayerPrefs.GetInt ("upgrade_Costoom_Equip9") == 1) {
			Zbody.GetComponent<Renderer> ().material.mainTexture = ZCrimpson;
			Upgrades.transform.GetChild(5).gameObject.SetActive(true);
		    
		} else {
			Zbody.GetComponent<Renderer> ().material.mainTexture = ZNormnal;
			Upgrades.transform.GetChild(5).gameObject.SetActive(false);
		}
	
	}
}
