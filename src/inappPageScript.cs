/*
 * Runs an in-game shop page with three tabs (weapons, upgrades and market) and keeps its lasting
 * state in PlayerPrefs: coins in "AllCoins", plus unlocked, purchased and equipped keys for each
 * weapon and upgrade slot. The public button handlers do little themselves: they switch the tab
 * flags, move scroll_value by 320 per arrow press, or raise per-slot request flags. Every frame,
 * Update turns those requests into PlayerPrefs writes, then redraws the title, price, stat bars,
 * buttons and 3D model rotations for whichever slot's scroll band contains scroll_value. A slot is
 * picked only through fixed scroll_value ranges, and buy, Equeep, UnEquip and Update must use
 * matching ranges for a request to be handled. Update also eases the grids, the page and a model
 * camera into place with Vector3.Lerp, and reads static flags on MenuPage_Script and XmlTest to
 * decide whether the page is shown.
 */
using UnityEngine;

/// <summary>
/// Update uses most of the public GameObject, UILabel and UISprite references every frame, so each
/// one must be set in the scene before the page runs.
/// </summary>
public class inappPageScript : MonoBehaviour {

	/// <summary>
	/// The grid that the arrow buttons slide. Update reassigns it by name every frame while the
	/// weapon or upgrade tab is active, so whatever is set in the scene is replaced on the first
	/// frame.
	/// </summary>
	public GameObject slider_grid;
	/// <summary>
	/// Along with upgrade_slider_grid, this grid eases back to the origin whenever its own tab is
	/// not selected, so a tab always reopens on its first slot.
	/// </summary>
	public GameObject weapen_slider_grid;
	public GameObject upgrade_slider_grid;
	public GameObject leftmove_butt;
	public GameObject rightmove_butt;
	public GameObject upgrade_grid;
	public GameObject weapen_grid;
	public GameObject inapp_page;
	/// <summary>
	/// Update replaces this by name with the weapon or upgrade model camera, following the active
	/// tab. In the market tab it keeps the last camera found.
	/// </summary>
	public GameObject guns_camera;
	public GameObject Equip_dull_effect;
	public GameObject buy_dull_effect;
	public GameObject buy_butt;
	public GameObject Coin_object;
	public GameObject weapen_equip_butt;
	public GameObject equiped_butt;
	public GameObject upgrade_equip;
	public GameObject upgrade_unequip;
	/// <summary>
	/// These are set by the arrow handlers and never cleared in this script. After the first press,
	/// the active grid keeps easing toward scroll_value on every later frame.
	/// </summary>
	bool leftmove_pressed;
	bool rightMove_pressed;
	/// <summary>
	/// The target x offset of the active grid. 0 is the first slot and each right step subtracts
	/// 320, so the reachable values are 0, -320, -640 and so on. Every slot test in the script
	/// compares against fixed bands around these values.
	/// </summary>
	float scroll_value;
	/// <summary>
	/// These are the tab flags. Each tab handler leaves exactly one of the three true, and Start
	/// selects the weapon tab.
	/// </summary>
	bool weapen_pressed;
	bool upgrade_pressed;
	bool market_pressed;
	public GameObject weapens;
	public GameObject upgrades;
	public GameObject market;
	public UILabel total_Gold;
	public UILabel fiest_upgrade_content_lable;
	public UILabel weapens_coins_lable;
	public UILabel upgrades_coins_lable;
	public UILabel equip_lable;
	private bool buy_pressed;
	private bool equeep_pressesd;
	/// <summary>
	/// These are buy requests, one per weapon slot, raised by buy(). Update acts on one only while
	/// scroll_value is still inside that slot's band, and clears it after a purchase or a redirect
	/// to the market.
	/// </summary>
	private bool weapen1_buy;
	private bool weapen2_buy;
	private bool weapen3_buy;
	private bool weapen4_buy;
	private bool weapen5_buy;
	/// <summary>
	/// These equip requests are shared by both tabs. Index n means weapon n while the weapon tab is
	/// active and upgrade n while the upgrade tab is active, and Update reads them under whichever
	/// tab is selected on that frame.
	/// </summary>
	private bool equeep1_pressesd;
	private bool equeep2_pressesd;
	private bool equeep3_pressesd;
	private bool equeep4_pressesd;
	private bool equeep5_pressesd;
	private bool equeep6_pressesd;
	private bool equeep7_pressesd;
	private bool equeep8_pressesd;
	private bool equeep9_pressesd;
	/// <summary>
	/// These are buy requests for the nine upgrade slots, raised by buy() and handled in Update's
	/// upgrade section.
	/// </summary>
	private bool upgrade1_buy;
	private bool upgrade2_buy;
	private bool upgrade3_buy;
	private bool upgrade4_buy;
	private bool upgrade5_buy;
	private bool upgrade6_buy;
	private bool upgrade7_buy;
	private bool upgrade8_buy;
	private bool upgrade9_buy;
	/// <summary>
	/// These are unequip requests from UnEquip. Update treats any one of them the same way: it
	/// clears every upgrade's equipped key.
	/// </summary>
	private bool Unequeep1_pressesd;
	private bool Unequeep2_pressesd;
	private bool Unequeep3_pressesd;
	private bool Unequeep4_pressesd;
	private bool Unequeep5_pressesd;
	private bool Unequeep6_pressesd;
	private bool Unequeep7_pressesd;
	private bool Unequeep8_pressesd;
	private bool Unequeep9_pressesd;
	/// <summary>
	/// These are stat bars driven through fillAmount, which runs from 0 (empty) to 1 (full). Each
	/// weapon band writes its own fixed values.
	/// </summary>
	public UISprite Damage;
	public UISprite accuracy;
	public UISprite velocity;
	public UISprite Gun_title;
	public UISprite upgrades_title;
	public UISprite upgrade_buy_but;
	/// <summary>
	/// This static flag is rewritten every frame: it is true while the weapon tab is selected and
	/// false otherwise.
	/// </summary>
	public static bool weapwe_rotation;

	// Use this for initialization
	void Start () {
		// The page opens on the first slot of the weapon tab. The market and upgrade tabs start
		// unselected.
		scroll_value = 0;
		weapen_pressed = true;
		upgrade_pressed = false;
		market_pressed = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Equip requests are handled first, so the equip and equipped button checks further down
		// already show the new state in the same frame.
		if (weapen_pressed) {
			
			if(equeep1_pressesd)
			{
				// Slot 1 has no key of its own that gets set to 1. Equipping it means clearing all
				// five keys, and the slot 1 display below treats "weapons 2 to 5 all 0" as slot 1
				// being equipped. This is also the state of a fresh save, because GetInt returns 0
				// for a missing key.
				PlayerPrefs.SetInt("weapen1_equeeped", 0);
				PlayerPrefs.SetInt("weapen2_equeeped", 0);
				PlayerPrefs.SetInt("weapen3_equeeped", 0);
				PlayerPrefs.SetInt("weapen4_equeeped", 0);
				PlayerPrefs.SetInt("weapen5_equeeped", 0);
				equeep1_pressesd = false;
			}
			// Writing all five keys on each equip means at most one weapon key is ever 1. The
			// unlock check repeats the one in Equeep.
			if (PlayerPrefs.GetInt("weapen2_unlocked") == 1 && equeep2_pressesd) 
			{
				PlayerPrefs.SetInt("weapen1_equeeped", 0);
				PlayerPrefs.SetInt("weapen2_equeeped", 1);
				PlayerPrefs.SetInt("weapen3_equeeped", 0);
				PlayerPrefs.SetInt("weapen4_equeeped", 0);
				PlayerPrefs.SetInt("weapen5_equeeped", 0);
				equeep2_pressesd = false;
			}
			if (PlayerPrefs.GetInt("weapen3_unlocked") == 1 && equeep3_pressesd) 
			{
				PlayerPrefs.SetInt("weapen1_equeeped", 0);
				PlayerPrefs.SetInt("weapen2_equeeped", 0);
				PlayerPrefs.SetInt("weapen3_equeeped", 1);
				PlayerPrefs.SetInt("weapen4_equeeped", 0);
				PlayerPrefs.SetInt("weapen5_equeeped", 0);
				equeep3_pressesd = false;
			}
			if (PlayerPrefs.GetInt("weapen4_unlocked") == 1 && equeep4_pressesd) 
			{
				PlayerPrefs.SetInt("weapen1_equeeped", 0);
				PlayerPrefs.SetInt("weapen2_equeeped", 0);
				PlayerPrefs.SetInt("weapen3_equeeped", 0);
				PlayerPrefs.SetInt("weapen4_equeeped", 1);
				PlayerPrefs.SetInt("weapen5_equeeped", 0);
				equeep4_pressesd = false;
			}
			if (PlayerPrefs.GetInt("weapen5_unlocked") == 1 && equeep5_pressesd) 
			{
				PlayerPrefs.SetInt("weapen1_equeeped", 0);
				PlayerPrefs.SetInt("weapen2_equeeped", 0);
				PlayerPrefs.SetInt("weapen3_equeeped", 0);
				PlayerPrefs.SetInt("weapen4_equeeped", 0);
				PlayerPrefs.SetInt("weapen5_equeeped", 1);
				equeep5_pressesd = false;
			}


		}
		// Upgrades follow the same one-at-a-time rule as weapons, but across nine keys, and slot 1
		// gets its own key here.
		if (upgrade_pressed) 
		{

			if(PlayerPrefs.GetInt("upgrade1_unlocked") == 1 && equeep1_pressesd)
			{
				PlayerPrefs.SetInt("upgrade1_equeeped", 1);
				PlayerPrefs.SetInt("upgrade2_equeeped", 0);
				PlayerPrefs.SetInt("upgrade3_equeeped", 0);
				PlayerPrefs.SetInt("upgrade4_equeeped", 0);
				PlayerPrefs.SetInt("upgrade5_equeeped", 0);
				PlayerPrefs.SetInt("upgrade6_equeeped", 0);
				PlayerPrefs.SetInt("upgrade7_equeeped", 0);
				PlayerPrefs.SetInt("upgrade8_equeeped", 0);
				PlayerPrefs.SetInt("upgrade9_equeeped", 0);
				equeep1_pressesd = false;
			}
			if (PlayerPrefs.GetInt("upgrade2_unlocked") == 1 && equeep2_pressesd) 
			{
				PlayerPrefs.SetInt("upgrade1_equeeped", 0);
				PlayerPrefs.SetInt("upgrade2_equeeped", 1);
				PlayerPrefs.SetInt("upgrade3_equeeped", 0);
				PlayerPrefs.SetInt("upgrade4_equeeped", 0);
				PlayerPrefs.SetInt("upgrade5_equeeped", 0);
				PlayerPrefs.SetInt("upgrade6_equeeped", 0);
				PlayerPrefs.SetInt("upgrade7_equeeped", 0);
				PlayerPrefs.SetInt("upgrade8_equeeped", 0);
				PlayerPrefs.SetInt("upgrade9_equeeped", 0);
				equeep2_pressesd = false;
			}
			if (PlayerPrefs.GetInt("upgrade3_unlocked") == 1 && equeep3_pressesd) 
			{
				PlayerPrefs.SetInt("upgrade1_equeeped", 0);
				PlayerPrefs.SetInt("upgrade2_equeeped", 0);
				PlayerPrefs.SetInt("upgrade3_equeeped", 1);
				PlayerPrefs.SetInt("upgrade4_equeeped", 0);
				PlayerPrefs.SetInt("upgrade5_equeeped", 0);
				PlayerPrefs.SetInt("upgrade6_equeeped", 0);
				PlayerPrefs.SetInt("upgrade7_equeeped", 0);
				PlayerPrefs.SetInt("upgrade8_equeeped", 0);
				PlayerPrefs.SetInt("upgrade9_equeeped", 0);
				equeep3_pressesd = false;
			}
			if (PlayerPrefs.GetInt("upgrade4_unlocked") == 1 && equeep4_pressesd) 
			{
				PlayerPrefs.SetInt("upgrade1_equeeped", 0);
				PlayerPrefs.SetInt("upgrade2_equeeped", 0);
				PlayerPrefs.SetInt("upgrade3_equeeped", 0);
				PlayerPrefs.SetInt("upgrade4_equeeped", 1);
				PlayerPrefs.SetInt("upgrade5_equeeped", 0);
				PlayerPrefs.SetInt("upgrade6_equeeped", 0);
				PlayerPrefs.SetInt("upgrade7_equeeped", 0);
				PlayerPrefs.SetInt("upgrade8_equeeped", 0);
				PlayerPrefs.SetInt("upgrade9_equeeped", 0);
				equeep4_pressesd = false;
			}
			if (PlayerPrefs.GetInt("upgrade5_unlocked") == 1 && equeep5_pressesd) 
			{
				PlayerPrefs.SetInt("upgrade1_equeeped", 0);
				PlayerPrefs.SetInt("upgrade2_equeeped", 0);
				PlayerPrefs.SetInt("upgrade3_equeeped", 0);
				PlayerPrefs.SetInt("upgrade4_equeeped", 0);
				PlayerPrefs.SetInt("upgrade5_equeeped", 1);
				PlayerPrefs.SetInt("upgrade6_equeeped", 0);
				PlayerPrefs.SetInt("upgrade7_equeeped", 0);
				PlayerPrefs.SetInt("upgrade8_equeeped", 0);
				PlayerPrefs.SetInt("upgrade9_equeeped", 0);
				equeep5_pressesd = false;
			}
			if (PlayerPrefs.GetInt("upgrade6_unlocked") == 1 && equeep6_pressesd) 
			{
				PlayerPrefs.SetInt("upgrade1_equeeped", 0);
				PlayerPrefs.SetInt("upgrade2_equeeped", 0);
				PlayerPrefs.SetInt("upgrade3_equeeped", 0);
				PlayerPrefs.SetInt("upgrade4_equeeped", 0);
				PlayerPrefs.SetInt("upgrade5_equeeped", 0);
				PlayerPrefs.SetInt("upgrade6_equeeped", 1);
				PlayerPrefs.SetInt("upgrade7_equeeped", 0);
				PlayerPrefs.SetInt("upgrade8_equeeped", 0);
				PlayerPrefs.SetInt("upgrade9_equeeped", 0);
				equeep6_pressesd = false;
			}
			if (PlayerPrefs.GetInt("upgrade7_unlocked") == 1 && equeep7_pressesd) 
			{
				PlayerPrefs.SetInt("upgrade1_equeeped", 0);
				PlayerPrefs.SetInt("upgrade2_equeeped", 0);
				PlayerPrefs.SetInt("upgrade3_equeeped", 0);
				PlayerPrefs.SetInt("upgrade4_equeeped", 0);
				PlayerPrefs.SetInt("upgrade5_equeeped", 0);
				PlayerPrefs.SetInt("upgrade6_equeeped", 0);
				PlayerPrefs.SetInt("upgrade7_equeeped", 1);
				PlayerPrefs.SetInt("upgrade8_equeeped", 0);
				PlayerPrefs.SetInt("upgrade9_equeeped", 0);
				equeep7_pressesd = false;
			}
			if (PlayerPrefs.GetInt("upgrade8_unlocked") == 1 && equeep8_pressesd) 
			{
				PlayerPrefs.SetInt("upgrade1_equeeped", 0);
				PlayerPrefs.SetInt("upgrade2_equeeped", 0);
				PlayerPrefs.SetInt("upgrade3_equeeped", 0);
				PlayerPrefs.SetInt("upgrade4_equeeped", 0);
				PlayerPrefs.SetInt("upgrade5_equeeped", 0);
				PlayerPrefs.SetInt("upgrade6_equeeped", 0);
				PlayerPrefs.SetInt("upgrade7_equeeped", 0);
				PlayerPrefs.SetInt("upgrade8_equeeped", 1);
				PlayerPrefs.SetInt("upgrade9_equeeped", 0);
				equeep8_pressesd = false;
			}
			if (PlayerPrefs.GetInt("upgrade9_unlocked") == 1 && equeep9_pressesd) 
			{
				PlayerPrefs.SetInt("upgrade1_equeeped", 0);
				PlayerPrefs.SetInt("upgrade2_equeeped", 0);
				PlayerPrefs.SetInt("upgrade3_equeeped", 0);
				PlayerPrefs.SetInt("upgrade4_equeeped", 0);
				PlayerPrefs.SetInt("upgrade5_equeeped", 0);
				PlayerPrefs.SetInt("upgrade6_equeeped", 0);
				PlayerPrefs.SetInt("upgrade7_equeeped", 0);
				PlayerPrefs.SetInt("upgrade8_equeeped", 0);
				PlayerPrefs.SetInt("upgrade9_equeeped", 1);
				equeep9_pressesd = false;
			}
			// Unequip clears all nine equipped keys and all nine request flags together, whichever
			// slot raised the request.
			if(Unequeep1_pressesd || Unequeep2_pressesd || Unequeep3_pressesd || Unequeep4_pressesd || Unequeep5_pressesd || Unequeep6_pressesd || Unequeep7_pressesd || Unequeep8_pressesd || Unequeep9_pressesd)
			{
				PlayerPrefs.SetInt("upgrade1_equeeped", 0);
				PlayerPrefs.SetInt("upgrade2_equeeped", 0);
				PlayerPrefs.SetInt("upgrade3_equeeped", 0);
				PlayerPrefs.SetInt("upgrade4_equeeped", 0);
				PlayerPrefs.SetInt("upgrade5_equeeped", 0);
				PlayerPrefs.SetInt("upgrade6_equeeped", 0);
				PlayerPrefs.SetInt("upgrade7_equeeped", 0);
				PlayerPrefs.SetInt("upgrade8_equeeped", 0);
				PlayerPrefs.SetInt("upgrade9_equeeped", 0);
				Unequeep1_pressesd = false;
				Unequeep2_pressesd = false;
				Unequeep3_pressesd = false;
				Unequeep4_pressesd = false;
				Unequeep5_pressesd = false;
				Unequeep6_pressesd = false;
				Unequeep7_pressesd = false;
				Unequeep8_pressesd = false;
				Unequeep9_pressesd = false;

			}
		}
		// The coin label is refreshed every frame. A missing "AllCoins" key reads as 0.
		total_Gold.text=""+PlayerPrefs.GetInt ("AllCoins");

		// The active tab decides which camera and which grid the rest of Update moves.
		// GameObject.Find looks them up by name on every frame in which this tab is selected.
		if (weapen_pressed) 
		{
			weapwe_rotation = true;
			guns_camera = GameObject.Find("Camera_3dGuns(weapen)");
			slider_grid = GameObject.Find ("weapens_grid1");
			weapen_grid.SetActive (true);
			// Child 0 and child 1 of each tab button are swapped so that only one is active: child
			// 1 while the tab is selected, child 0 otherwise.
			weapens.transform.GetChild (0).gameObject.SetActive (false);
			weapens.transform.GetChild (1).gameObject.SetActive (true);
		}
		else
		{
			weapwe_rotation = false;
			weapen_grid.SetActive (false);
			weapens.transform.GetChild (1).gameObject.SetActive (false);
			weapens.transform.GetChild (0).gameObject.SetActive (true);
		}
		if (upgrade_pressed)
		{
			guns_camera = GameObject.Find("Camera_3gmodel(upgrade)");
			slider_grid = GameObject.Find ("updrades_grid1");
			upgrade_grid.SetActive (true);
			upgrades.transform.GetChild (0).gameObject.SetActive (false);
			upgrades.transform.GetChild (1).gameObject.SetActive (true);
		}
		else
		{
			upgrade_grid.SetActive (false);
			upgrades.transform.GetChild (1).gameObject.SetActive (false);
			upgrades.transform.GetChild (0).gameObject.SetActive (true);
		}
		if (market_pressed)
		{
			// The market tab hides both arrows. The arrow logic near the end of Update shows them
			// again only while market_pressed is false.
			leftmove_butt.SetActive (false);
			rightmove_butt.SetActive (false);
			market.transform.GetChild (0).gameObject.SetActive (false);
			market.transform.GetChild (1).gameObject.SetActive (true);
		}
		else
		{
			market.transform.GetChild (1).gameObject.SetActive (false);
			market.transform.GetChild (0).gameObject.SetActive (true);
		}


		if (weapen_pressed) 
		{

			// This is the weapon slot 1 band. It includes 0 exactly, and scroll_value is always 0
			// here after Weapen resets it.
			if(scroll_value <= 0 && scroll_value > -10)
			{
				Gun_title.spriteName = "DUAL-PISTOL-TXT";
				Gun_title.SetDimensions (133, 20);
				weapens_coins_lable.text = "" ;
				Damage.fillAmount = 0.418f;
				accuracy.fillAmount = 0.645f;
				velocity.fillAmount = 0.460f;
				fiest_upgrade_content_lable.text = "Required this upgrade 1 detals";
				// Each band resets every grid model except the one for its own slot to a fixed Y
				// angle. The shown model is left at whatever rotation it already has.
				weapen_grid.transform.GetChild (1).gameObject.transform.localRotation = Quaternion.Euler(0f, 47f, 0f);
				weapen_grid.transform.GetChild (2).gameObject.transform.localRotation = Quaternion.Euler(0f, 132f, 0f);
				weapen_grid.transform.GetChild (3).gameObject.transform.localRotation = Quaternion.Euler(0f, 47f, 0f);
				weapen_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 132f, 0f);
				// Slot 1 has no price, so the buy button, its dimmed overlay and the coin icon are
				// hidden.
				buy_butt.SetActive(false);
				buy_dull_effect.SetActive(false);
				Coin_object.SetActive (false);
				// Slot 1 shows as equipped when none of weapons 2 to 5 is equipped; see the equip
				// handling above.
				if(PlayerPrefs.GetInt("weapen2_equeeped") == 0 && PlayerPrefs.GetInt("weapen3_equeeped") == 0 && PlayerPrefs.GetInt("weapen4_equeeped") == 0 && PlayerPrefs.GetInt("weapen5_equeeped") == 0)
				{
					weapen_equip_butt.SetActive (false);
					equiped_butt.SetActive (true);

				}
				else
				{
					weapen_equip_butt.SetActive (true);
					weapen_equip_butt.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
					equiped_butt.SetActive (false);
				}
			}

			else
			{
				// Any value outside the slot 1 band shows the buy button and coin again. This
				// includes values that fall in no band, although 320-unit steps never land on one.
				buy_butt.SetActive(true);
				Coin_object.SetActive (true);
			}
			// The band from -10 to -350 holds -320, one right step from the start.
			if(scroll_value < -10 && scroll_value > -350)
			{
				if(weapen2_buy)
				{
					// The check needs strictly more coins than the price. For example, with 500
					// coins this falls to the else branch, while 501 unlocks the weapon and leaves
					// 1. Writing the purchased key makes a repeated request skip this branch.
					if(PlayerPrefs.GetInt("AllCoins") > 500 && PlayerPrefs.GetInt("Weapen2_purchased") == 0)
					{
						PlayerPrefs.SetInt("weapen2_unlocked",1);
						buy_pressed = false;
						weapen2_buy = false;
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 500);
						PlayerPrefs.SetInt("Weapen2_purchased",1);
					}
					else
					{
						// The redirect happens only when the item is not owned yet. Pressing buy
						// on an owned weapon leaves weapen2_buy set, but nothing is charged again.
						if(PlayerPrefs.GetInt("Weapen2_purchased") == 0)
						{
							// Clearing MenuPage_Script.inapp_pressed makes this script's own
							// Update slide the page out to x -1000 on the following frames.
							MenuPage_Script.market_pressed = true;
							survial_market_script.upgrade_pressed = false;
							survial_market_script.market_pressed = true;
							MenuPage_Script.inapp_pressed = false;
							weapen2_buy = false;
						}
					}
				}
				// The equip and equipped buttons swap according to this slot's stored equipped
				// key.
				if(PlayerPrefs.GetInt("weapen2_equeeped" ) == 1)
				{
					weapen_equip_butt.SetActive (false);
					equiped_butt.SetActive (true);
				}
				else
				{
					weapen_equip_butt.SetActive (true);
					equiped_butt.SetActive (false);
				}

				// Once unlocked, the buy sprite is dimmed and the equip sprite is shown at full
				// color. Before unlocking, the reverse applies.
				if(PlayerPrefs.GetInt("weapen2_unlocked") == 1)
				{
					buy_butt.GetComponent<UISprite> ().spriteName = "BUY-NORMAL DESATURATED";
					weapen_equip_butt.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					buy_butt.GetComponent<UISprite> ().spriteName = "BUY-NORMAL";
					weapen_equip_butt.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				Gun_title.spriteName = "SINGLE-PISTOL-TXT-copy";
				Gun_title.SetDimensions (155, 26);
				weapens_coins_lable.text = "500";
				weapen_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, 65f, 0f);
				weapen_grid.transform.GetChild (2).gameObject.transform.localRotation = Quaternion.Euler(0f, 132f, 0f);
				weapen_grid.transform.GetChild (3).gameObject.transform.localRotation = Quaternion.Euler(0f, 47f, 0f);
				weapen_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 132f, 0f);

			 
			}
			// This is weapon slot 3, which holds -640 (two right steps).
			if(scroll_value < -350 && scroll_value > -700)
			{
				if(weapen3_buy)
				{
					if(PlayerPrefs.GetInt("AllCoins") > 200 && PlayerPrefs.GetInt("Weapen3_purchased") == 0)
					{
						PlayerPrefs.SetInt("weapen3_unlocked",1);
						buy_pressed = false;
						weapen3_buy = false;
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 200);
						PlayerPrefs.SetInt("Weapen3_purchased",1);
					}
					else
					{
						if(PlayerPrefs.GetInt("Weapen3_purchased") == 0)
						{
							MenuPage_Script.market_pressed = true;
							survial_market_script.upgrade_pressed = false;
							survial_market_script.market_pressed = true;
							MenuPage_Script.inapp_pressed = false;
							weapen3_buy = false;
						}
					}
				}
				if(PlayerPrefs.GetInt("weapen3_equeeped" ) == 1)
				{
					weapen_equip_butt.SetActive (false);
					equiped_butt.SetActive (true);
				}
				else
				{
					weapen_equip_butt.SetActive (true);
					equiped_butt.SetActive (false);
				}

				if(PlayerPrefs.GetInt("weapen3_unlocked") == 1)
				{
					buy_butt.GetComponent<UISprite> ().spriteName = "BUY-NORMAL DESATURATED";
					weapen_equip_butt.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					buy_butt.GetComponent<UISprite> ().spriteName = "BUY-NORMAL";
					weapen_equip_butt.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				Gun_title.spriteName = "Photon-Chaos";
				Gun_title.SetDimensions (172, 21);
				weapens_coins_lable.text = "200";
				Damage.fillAmount = 0.764f;
				accuracy.fillAmount = 0.291f;
				velocity.fillAmount = 0.460f;
				weapen_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, 65f, 0f);
				weapen_grid.transform.GetChild (1).gameObject.transform.localRotation = Quaternion.Euler(0f, 47f, 0f);
				weapen_grid.transform.GetChild (3).gameObject.transform.localRotation = Quaternion.Euler(0f, 47f, 0f);
				weapen_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 132f, 0f);

			}
			// This is weapon slot 4, which holds -960. Values between -700 and -800 match no
			// weapon band, but 320-unit steps never stop there.
			if(scroll_value < -800 && scroll_value > -1000)
			{
				if(weapen4_buy)
				{
					if(PlayerPrefs.GetInt("AllCoins") > 300 && PlayerPrefs.GetInt("Weapen4_purchased") == 0)
					{
						PlayerPrefs.SetInt("weapen4_unlocked",1);
						buy_pressed = false;
						weapen4_buy = false;
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 300);
						PlayerPrefs.SetInt("Weapen4_purchased",1);
					}
					else
					{
						if(PlayerPrefs.GetInt("Weapen4_purchased") == 0)
						{
							MenuPage_Script.market_pressed = true;
							survial_market_script.upgrade_pressed = false;
							survial_market_script.market_pressed = true;
							MenuPage_Script.inapp_pressed = false;
							weapen4_buy = false;
						}
					}
				}
				if(PlayerPrefs.GetInt("weapen4_equeeped" ) == 1)
				{
					weapen_equip_butt.SetActive (false);
					equiped_butt.SetActive (true);
				}
				else
				{
					weapen_equip_butt.SetActive (true);
					equiped_butt.SetActive (false);
				}

				if(PlayerPrefs.GetInt("weapen4_unlocked") == 1)
				{
					buy_butt.GetComponent<UISprite> ().spriteName = "BUY-NORMAL DESATURATED";
					weapen_equip_butt.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					buy_butt.GetComponent<UISprite> ().spriteName = "BUY-NORMAL";
					weapen_equip_butt.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				Gun_title.spriteName = "Crossfire-Blaster";
				Gun_title.SetDimensions (229, 21);
				weapens_coins_lable.text ="300";
				Damage.fillAmount = 0.843f;
				accuracy.fillAmount = 0.378f;
				velocity.fillAmount =0.342f;
				weapen_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, 65f, 0f);
				weapen_grid.transform.GetChild (1).gameObject.transform.localRotation = Quaternion.Euler(0f, 47f, 0f);
				weapen_grid.transform.GetChild (2).gameObject.transform.localRotation = Quaternion.Euler(0f, 132f, 0f);
				weapen_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 132f, 0f);

			}
			// This is weapon slot 5, which holds -1280. The right arrow is hidden below -1100, so
			// this is the last weapon slot that can be reached.
			if(scroll_value < -1000 && scroll_value > -1300)
			{
				if(weapen5_buy)
				{
					if(PlayerPrefs.GetInt("AllCoins") > 250 && PlayerPrefs.GetInt("Weapen5_purchased") == 0)
					{
						PlayerPrefs.SetInt("weapen5_unlocked",1);
						weapen5_buy = false;
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 250);
						PlayerPrefs.SetInt("Weapen5_purchased",1);

					}
					else
					{
						if(PlayerPrefs.GetInt("Weapen5_purchased") == 0)
						{
							MenuPage_Script.market_pressed = true;
							survial_market_script.upgrade_pressed = false;
							survial_market_script.market_pressed = true;
							MenuPage_Script.inapp_pressed = false;
							weapen5_buy = false;
						}
					}
				}
				if(PlayerPrefs.GetInt("weapen5_equeeped" ) == 1)
				{
					weapen_equip_butt.SetActive (false);
					equiped_butt.SetActive (true);
				}
				else
				{
					weapen_equip_butt.SetActive (true);
					equiped_butt.SetActive (false);
				}

				if(PlayerPrefs.GetInt("weapen5_unlocked") == 1)
				{
					buy_butt.GetComponent<UISprite> ().spriteName = "BUY-NORMAL DESATURATED";
					weapen_equip_butt.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					buy_butt.GetComponent<UISprite> ().spriteName = "BUY-NORMAL";
					weapen_equip_butt.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				Gun_title.spriteName = "Laser-fusion-";
				Gun_title.SetDimensions (157, 21);
				weapens_coins_lable.text = "250";
				Damage.fillAmount = 1f;
				accuracy.fillAmount = 0.039f;
				velocity.fillAmount = 0.728f;
				weapen_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, 65f, 0f);
				weapen_grid.transform.GetChild (1).gameObject.transform.localRotation = Quaternion.Euler(0f, 47f, 0f);
				weapen_grid.transform.GetChild (2).gameObject.transform.localRotation = Quaternion.Euler(0f, 132f, 0f);
				weapen_grid.transform.GetChild (3).gameObject.transform.localRotation = Quaternion.Euler(0f, 47f, 0f);

			}
		}
		else
		{
			// Outside the weapon tab, both dull overlays are hidden.
			buy_dull_effect.SetActive(false);
			Equip_dull_effect.SetActive(false);
		}
		// Upgrade slots are separated by the same 320-unit steps: 0, -320, -640 and so on down to
		// -2560 for slot 9, and each value sits inside exactly one band below.
		if (upgrade_pressed) 
		{
			
			// The upgrade slot 1 band is written as < 1 rather than <= 0. Either way it contains
			// the 0 that Upgrade sets.
			if(scroll_value < 1 && scroll_value > -10)
			{
				upgrade_grid.transform.GetChild (1).gameObject.transform.localRotation =Quaternion.Euler(0f, 77f, 0f);
				upgrade_grid.transform.GetChild (2).gameObject.transform.localRotation =Quaternion.Euler(0f, 164f, 0f);
				upgrade_grid.transform.GetChild (3).gameObject.transform.localRotation =Quaternion.Euler(0f,140f, 0f);
				upgrade_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 155f, 0f);
				upgrade_grid.transform.GetChild (5).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (6).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (7).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (8).gameObject.transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
				if(upgrade1_buy)
				{
					// The buy rule is the same as for weapons: strictly more than the price is
					// needed, for example 601 coins to buy at 600. Here the coins are deducted
					// before the unlock and purchased keys are written.
					if(PlayerPrefs.GetInt("AllCoins") > 600 && PlayerPrefs.GetInt("upgrade1_purchased") == 0)
					{
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 600);
						PlayerPrefs.SetInt("upgrade1_unlocked",1);
						PlayerPrefs.SetInt("upgrade1_purchased",1);
						upgrade1_buy = false;
					}
					else
					{
						if(PlayerPrefs.GetInt("upgrade1_purchased") == 0)
						{
							// For upgrades, a failed purchase switches this page's own tab to
							// market. On the next frame the upgrade grid is deactivated and eases
							// back to the origin, and the arrows are hidden.
							market_pressed = true;
							upgrade_pressed = false;
							upgrade1_buy = false;
						}
					}
				}
				if(PlayerPrefs.GetInt("upgrade1_equeeped" ) == 1)
				{
					upgrade_equip.SetActive (false);
					upgrade_unequip.SetActive (true);
				}
				else
				{
					upgrade_equip.SetActive (true);
					upgrade_unequip.SetActive (false);
				}

				// Upgrade sprites follow the purchased key, whereas weapon sprites follow the
				// unlocked key.
				if(PlayerPrefs.GetInt("upgrade1_purchased") == 1)
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				upgrades_title.spriteName = "SCHOOL-BAG";
				upgrades_title.SetDimensions (129, 32);
				upgrades_coins_lable.text = "600";
				fiest_upgrade_content_lable.text = "Put some funk with a classy bag";

			}

			// This is upgrade slot 2, which holds -320.
			if(scroll_value < -10 && scroll_value > -350)
			{
				upgrade_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, -45.61761f, 0f);
				upgrade_grid.transform.GetChild (2).gameObject.transform.localRotation =Quaternion.Euler(0f, 164f, 0f);
				upgrade_grid.transform.GetChild (3).gameObject.transform.localRotation =Quaternion.Euler(0f,140f, 0f);
				upgrade_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 155f, 0f);
				upgrade_grid.transform.GetChild (5).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (6).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (7).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (8).gameObject.transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
				if(upgrade2_buy)
				{
					if(PlayerPrefs.GetInt("AllCoins") > 700 && PlayerPrefs.GetInt("upgrade2_purchased") == 0)
					{
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 700);
						PlayerPrefs.SetInt("upgrade2_unlocked",1);
						PlayerPrefs.SetInt("upgrade2_purchased",1);
						upgrade2_buy = false;
					}
					else
					{
						if(PlayerPrefs.GetInt("upgrade2_purchased") == 0)
						{
							market_pressed = true;
							upgrade_pressed = false;
							upgrade2_buy = false;
						}
					}
				}
				if(PlayerPrefs.GetInt("upgrade2_equeeped" ) == 1)
				{
					upgrade_equip.SetActive (false);
					upgrade_unequip.SetActive (true);
				}
				else
				{
					upgrade_equip.SetActive (true);
					upgrade_unequip.SetActive (false);
				}

				if(PlayerPrefs.GetInt("upgrade2_purchased") == 1)
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				upgrades_title.spriteName = "Leo's-Hat";
				upgrades_title.SetDimensions (116, 26);
				upgrades_coins_lable.text = "700";
				fiest_upgrade_content_lable.text = "Be trendy and classic!!";
			}
			// This is upgrade slot 3, which holds -640.
			if(scroll_value < -350 && scroll_value > -650)
			{
				upgrade_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, -45.61761f, 0f);
				upgrade_grid.transform.GetChild (1).gameObject.transform.localRotation =Quaternion.Euler(0f, 77f, 0f);
				upgrade_grid.transform.GetChild (3).gameObject.transform.localRotation =Quaternion.Euler(0f,140f, 0f);
				upgrade_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 155f, 0f);
				upgrade_grid.transform.GetChild (5).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (6).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (7).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (8).gameObject.transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
				if(upgrade3_buy)
				{
					if(PlayerPrefs.GetInt("AllCoins") > 800 && PlayerPrefs.GetInt("upgrade3_purchased") == 0)
					{
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 800);
						PlayerPrefs.SetInt("upgrade3_unlocked",1);
						PlayerPrefs.SetInt("upgrade3_purchased",1);
						upgrade3_buy = false;
					}
					else
					{
						if(PlayerPrefs.GetInt("upgrade3_purchased") == 0)
						{
							market_pressed = true;
							upgrade_pressed = false;
							upgrade3_buy = false;
						}
					}
					if(PlayerPrefs.GetInt("upgrade1_purchased") == 1)
					{
						upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
						upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
					}
					else
					{
						upgrade_buy_but.spriteName = "BUY-NORMAL";
						upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
					}
				}
				// Whichever branch ran above, the upgrade3 checks that follow set the final equip
				// button state and sprites for this frame.
				if(PlayerPrefs.GetInt("upgrade3_equeeped" ) == 1)
				{
					upgrade_equip.SetActive (false);
					upgrade_unequip.SetActive (true);
				}
				else
				{
					upgrade_equip.SetActive (true);
					upgrade_unequip.SetActive (false);
				}

				if(PlayerPrefs.GetInt("upgrade3_purchased") == 1)
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				upgrades_title.spriteName = "Killer-Roller";
				upgrades_title.SetDimensions (152, 27);
				upgrades_coins_lable.text = "800";
				fiest_upgrade_content_lable.text = "Required this killer roll upgrade 3 detals";
			}
			// This is upgrade slot 4, which holds -960.
			if(scroll_value < -650 && scroll_value > -1000)
			{
				upgrade_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, -45.61761f, 0f);
				upgrade_grid.transform.GetChild (1).gameObject.transform.localRotation =Quaternion.Euler(0f, 77f, 0f);
				upgrade_grid.transform.GetChild (2).gameObject.transform.localRotation =Quaternion.Euler(0f, 164f, 0f);
				upgrade_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 155f, 0f);
				upgrade_grid.transform.GetChild (5).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (6).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (7).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (8).gameObject.transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
				if(upgrade4_buy)
				{
					if(PlayerPrefs.GetInt("AllCoins") > 900 && PlayerPrefs.GetInt("upgrade4_purchased") == 0)
					{
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 900);
						PlayerPrefs.SetInt("upgrade4_unlocked",1);
						PlayerPrefs.SetInt("upgrade4_purchased",1);
						upgrade4_buy = false;
					}
					else
					{
						if(PlayerPrefs.GetInt("upgrade4_purchased") == 0)
						{
							market_pressed = true;
							upgrade_pressed = false;
							upgrade4_buy = false;
						}
					}
				}
				if(PlayerPrefs.GetInt("upgrade4_equeeped" ) == 1)
				{
					upgrade_equip.SetActive (false);
					upgrade_unequip.SetActive (true);
				}
				else
				{
					upgrade_equip.SetActive (true);
					upgrade_unequip.SetActive (false);
				}

				if(PlayerPrefs.GetInt("upgrade4_purchased") == 1)
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				upgrades_title.spriteName = "Jeans-Jump-Suit-";
				upgrades_title.SetDimensions (202, 35);
				upgrades_coins_lable.text = "900";
				fiest_upgrade_content_lable.text = "Update to modern looks";
			}
			// This is upgrade slot 5, which holds -1280.
			if(scroll_value < -1000 && scroll_value > -1300)
			{
				upgrade_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, -45.61761f, 0f);
				upgrade_grid.transform.GetChild (1).gameObject.transform.localRotation =Quaternion.Euler(0f, 77f, 0f);
				upgrade_grid.transform.GetChild (2).gameObject.transform.localRotation =Quaternion.Euler(0f, 164f, 0f);
				upgrade_grid.transform.GetChild (3).gameObject.transform.localRotation =Quaternion.Euler(0f,140f, 0f);
				upgrade_grid.transform.GetChild (5).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (6).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (7).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (8).gameObject.transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
				if(upgrade5_buy)
				{
					if(PlayerPrefs.GetInt("AllCoins") > 1000 && PlayerPrefs.GetInt("upgrade5_purchased") == 0)
					{
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 1000);
						PlayerPrefs.SetInt("upgrade5_unlocked",1);
						PlayerPrefs.SetInt("upgrade5_purchased",1);
						upgrade5_buy = false;
					}
					else
					{
						if(PlayerPrefs.GetInt("upgrade5_purchased") == 0)
						{
							market_pressed = true;
							upgrade_pressed = false;
							upgrade5_buy = false;
						}
					}
				}
				if(PlayerPrefs.GetInt("upgrade5_equeeped" ) == 1)
				{
					upgrade_equip.SetActive (false);
					upgrade_unequip.SetActive (true);
				}
				else
				{
					upgrade_equip.SetActive (true);
					upgrade_unequip.SetActive (false);
				}

				if(PlayerPrefs.GetInt("upgrade5_purchased") == 1)
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				upgrades_title.spriteName = "Caribbean-Groove";
				upgrades_title.SetDimensions (213, 27);
				upgrades_coins_lable.text = "1000";
				fiest_upgrade_content_lable.text = "Greatness of the caribbean islands";
			}
			// This is upgrade slot 6, which holds -1600.
			if(scroll_value < -1300 && scroll_value > -1610)
			{

				upgrade_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, -45.61761f, 0f);
				upgrade_grid.transform.GetChild (1).gameObject.transform.localRotation =Quaternion.Euler(0f, 77f, 0f);
				upgrade_grid.transform.GetChild (2).gameObject.transform.localRotation =Quaternion.Euler(0f, 164f, 0f);
				upgrade_grid.transform.GetChild (3).gameObject.transform.localRotation =Quaternion.Euler(0f,140f, 0f);
				upgrade_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 155f, 0f);
				upgrade_grid.transform.GetChild (6).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (7).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (8).gameObject.transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
				if(upgrade6_buy)
				{
					if(PlayerPrefs.GetInt("AllCoins") > 1100 && PlayerPrefs.GetInt("upgrade6_purchased") == 0)
					{
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 1100);
						PlayerPrefs.SetInt("upgrade6_unlocked",1);
						PlayerPrefs.SetInt("upgrade6_purchased",1);
						upgrade6_buy = false;
					}
					else
					{
						if(PlayerPrefs.GetInt("upgrade6_purchased") == 0)
						{
							market_pressed = true;
							upgrade_pressed = false;
							upgrade6_buy = false;
						}
					}
				}
				if(PlayerPrefs.GetInt("upgrade6_equeeped" ) == 1)
				{
					upgrade_equip.SetActive (false);
					upgrade_unequip.SetActive (true);
				}
				else
				{
					upgrade_equip.SetActive (true);
					upgrade_unequip.SetActive (false);
				}

				if(PlayerPrefs.GetInt("upgrade6_purchased") == 1)
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				upgrades_title.spriteName = "Caribbean-Groove";
				upgrades_title.SetDimensions (213, 27);
				upgrades_coins_lable.text = "1100";
				fiest_upgrade_content_lable.text = "Greatness of the caribbean islands";
			}
			// This is upgrade slot 7, which holds -1920.
			if(scroll_value < -1610 && scroll_value > -1950)
			{
				upgrade_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, -45.61761f, 0f);
				upgrade_grid.transform.GetChild (1).gameObject.transform.localRotation =Quaternion.Euler(0f, 77f, 0f);
				upgrade_grid.transform.GetChild (2).gameObject.transform.localRotation =Quaternion.Euler(0f, 164f, 0f);
				upgrade_grid.transform.GetChild (3).gameObject.transform.localRotation =Quaternion.Euler(0f,140f, 0f);
				upgrade_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 155f, 0f);
				upgrade_grid.transform.GetChild (5).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (7).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (8).gameObject.transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
				if(upgrade7_buy)
				{
					if(PlayerPrefs.GetInt("AllCoins") > 1200 && PlayerPrefs.GetInt("upgrade7_purchased") == 0)
					{
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 1200);
						PlayerPrefs.SetInt("upgrade7_unlocked",1);
						PlayerPrefs.SetInt("upgrade7_purchased",1);
						upgrade7_buy = false;
					}
					else
					{
						if(PlayerPrefs.GetInt("upgrade7_purchased") == 0)
						{
							market_pressed = true;
							upgrade_pressed = false;
							upgrade7_buy = false;
						}
					}
				}
				if(PlayerPrefs.GetInt("upgrade7_equeeped" ) == 1)
				{
					upgrade_equip.SetActive (false);
					upgrade_unequip.SetActive (true);
				}
				else
				{
					upgrade_equip.SetActive (true);
					upgrade_unequip.SetActive (false);
				}

				if(PlayerPrefs.GetInt("upgrade7_purchased") == 1)
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				upgrades_title.spriteName = "Caribbean-Groove";
				upgrades_title.SetDimensions (213, 27);
				upgrades_coins_lable.text = "1200";
				fiest_upgrade_content_lable.text = "Greatness of the caribbean islands";
			}
			// This is upgrade slot 8, which holds -2240.
			if(scroll_value < -1950 && scroll_value > -2250)
			{
				upgrade_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, -45.61761f, 0f);
				upgrade_grid.transform.GetChild (1).gameObject.transform.localRotation =Quaternion.Euler(0f, 77f, 0f);
				upgrade_grid.transform.GetChild (2).gameObject.transform.localRotation =Quaternion.Euler(0f, 164f, 0f);
				upgrade_grid.transform.GetChild (3).gameObject.transform.localRotation =Quaternion.Euler(0f,140f, 0f);
				upgrade_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 155f, 0f);
				upgrade_grid.transform.GetChild (5).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (6).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (8).gameObject.transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
				if(upgrade8_buy)
				{
					if(PlayerPrefs.GetInt("AllCoins") > 1300 && PlayerPrefs.GetInt("upgrade8_purchased") == 0)
					{
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 1300);
						PlayerPrefs.SetInt("upgrade8_unlocked",1);
						PlayerPrefs.SetInt("upgrade8_purchased",1);
						upgrade8_buy = false;
					}
					else
					{
						if(PlayerPrefs.GetInt("upgrade8_purchased") == 0)
						{
							market_pressed = true;
							upgrade_pressed = false;
							upgrade8_buy = false;
						}
					}
				}
				if(PlayerPrefs.GetInt("upgrade8_equeeped" ) == 1)
				{
					upgrade_equip.SetActive (false);
					upgrade_unequip.SetActive (true);
				}
				else
				{
					upgrade_equip.SetActive (true);
					upgrade_unequip.SetActive (false);
				}

				if(PlayerPrefs.GetInt("upgrade8_purchased") == 1)
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				upgrades_title.spriteName = "Caribbean-Groove";
				upgrades_title.SetDimensions (213, 27);
				upgrades_coins_lable.text = "1300";
				fiest_upgrade_content_lable.text = "Greatness of the caribbean islands";
			}
			// This is upgrade slot 9, which holds -2560. The right arrow hides below -2500, so no
			// further step is offered.
			if(scroll_value < -2250 && scroll_value > -2600)
			{
				upgrade_grid.transform.GetChild (0).gameObject.transform.localRotation = Quaternion.Euler(0f, -45.61761f, 0f);
				upgrade_grid.transform.GetChild (1).gameObject.transform.localRotation =Quaternion.Euler(0f, 77f, 0f);
				upgrade_grid.transform.GetChild (2).gameObject.transform.localRotation =Quaternion.Euler(0f, 164f, 0f);
				upgrade_grid.transform.GetChild (3).gameObject.transform.localRotation =Quaternion.Euler(0f,140f, 0f);
				upgrade_grid.transform.GetChild (4).gameObject.transform.localRotation = Quaternion.Euler(0f, 155f, 0f);
				upgrade_grid.transform.GetChild (5).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (6).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				upgrade_grid.transform.GetChild (7).gameObject.transform.localRotation =Quaternion.Euler(0f, -180f, 0f);
				if(upgrade9_buy)
				{
					if(PlayerPrefs.GetInt("AllCoins") > 1400 && PlayerPrefs.GetInt("upgrade9_purchased") == 0)
					{
						PlayerPrefs.SetInt("AllCoins",PlayerPrefs.GetInt("AllCoins") - 1400);
						PlayerPrefs.SetInt("upgrade9_unlocked",1);
						PlayerPrefs.SetInt("upgrade9_purchased",1);
						upgrade9_buy = false;
					}
					else
					{
						if(PlayerPrefs.GetInt("upgrade9_purchased") == 0)
						{
							market_pressed = true;
							upgrade_pressed = false;
							upgrade9_buy = false;
						}
					}
				}
				if(PlayerPrefs.GetInt("upgrade9_equeeped" ) == 1)
				{
					upgrade_equip.SetActive (false);
					upgrade_unequip.SetActive (true);
				}
				else
				{
					upgrade_equip.SetActive (true);
					upgrade_unequip.SetActive (false);
				}

				if(PlayerPrefs.GetInt("upgrade9_purchased") == 1)
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
				}
				else
				{
					upgrade_buy_but.spriteName = "BUY-NORMAL";
					upgrade_equip.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				upgrades_title.spriteName = "Caribbean-Groove";
				upgrades_title.SetDimensions (213, 27);
				upgrades_coins_lable.text = "1400";
				fiest_upgrade_content_lable.text = "Greatness of the caribbean islands";
			}

		}

		// Because && binds tighter than ||, this reads as (weapons and > -5) or (upgrades and >
		// -1). Both halves are true at scroll_value 0, so the left arrow is hidden on the first
		// slot of either tab.
		if (weapen_pressed && scroll_value > -5 || upgrade_pressed && scroll_value >-1) 
		{
			leftmove_butt.GetComponent<Collider>().enabled = false;
			leftmove_butt.SetActive (false);
		} 
		else 
		{
			// The collider is turned back on in every tab, but the button is made visible only
			// outside the market tab.
			leftmove_butt.GetComponent<Collider>().enabled = true;
			if(!market_pressed)
			{
				leftmove_butt.SetActive (true);
			}
		}
		// The right arrow is hidden once the last slot is reached: -1280 for weapons and -2560 for
		// upgrades.
		if (weapen_pressed && scroll_value < -1100 || upgrade_pressed && scroll_value < -2500) 
		{
			rightmove_butt.SetActive (false);

		} 
		else 
		{
			if(!market_pressed)
			{
				rightmove_butt.SetActive (true);
			}
		}
		if (!upgrade_pressed) {
			// Lerp with t = 5 * deltaTime covers that fraction of the remaining distance each
			// frame. At 60 fps that is about 8 percent, so the grid approaches the origin smoothly
			// without jumping.
			upgrade_slider_grid.transform.localPosition = Vector3.Lerp (upgrade_slider_grid.transform.localPosition, new Vector3 (0f, 0f, 0f), 5 * Time.deltaTime);
		}
		if( !weapen_pressed)
		{
			weapen_slider_grid.transform.localPosition = Vector3.Lerp (weapen_slider_grid.transform.localPosition, new Vector3 (0f, 0f, 0f), 5 * Time.deltaTime);
		}

		if (leftmove_pressed)
		{
			// With t = 2 * deltaTime, a 320-unit jump covers about 10.7 units in the first frame
			// at 60 fps, then keeps closing the same fraction of what is left. If both move flags
			// are set, the Lerp runs twice in one frame and the grid moves faster.
			slider_grid.transform.localPosition = Vector3.Lerp(slider_grid.transform.localPosition, new Vector3 (scroll_value, 0f, 0f), 2 * Time.deltaTime);
		}
		if (rightMove_pressed)
		{
			slider_grid.transform.localPosition = Vector3.Lerp(slider_grid.transform.localPosition, new Vector3 (scroll_value, 0f, 0f), 2 * Time.deltaTime);
		}

		if (MenuPage_Script.inapp_pressed) 
		{
			// While the page is flagged open, it eases to the origin. The model camera also moves
			// toward z 0 at a much slower rate, unless XmlTest.Escap_pressed is set, in which case
			// it backs out to z 3000.
			inapp_page.transform.localPosition = Vector3.Lerp (inapp_page.transform.localPosition, new Vector3 (0f, 0f, 0f), 5 * Time.deltaTime);
			if(!XmlTest.Escap_pressed)
			{
				guns_camera.transform.localPosition = Vector3.Lerp (guns_camera.transform.localPosition, new Vector3 (0f, 0f, 0f), 0.4f * Time.deltaTime);
			}
			else
			{
				guns_camera.transform.localPosition = Vector3.Lerp (guns_camera.transform.localPosition, new Vector3 (0f, 0f, 3000f), 5 * Time.deltaTime);
			}	
		} 
		else 
		{
			// When the page is closed, it eases off to x -1000 and the camera retreats to z 3000
			// at twice the page's rate.
			inapp_page.transform.localPosition = Vector3.Lerp (inapp_page.transform.localPosition, new Vector3 (-1000f, 0f, 0f), 5 * Time.deltaTime);
			guns_camera.transform.localPosition = Vector3.Lerp (guns_camera.transform.localPosition, new Vector3 (0f, 0f, 3000f), 10 * Time.deltaTime);
		}

	}


	/// <summary>
	/// This selects the weapon tab and returns to slot 1. The grid is not moved here; Update eases
	/// it toward 0.
	/// </summary>
	public void Weapen()
	{
		scroll_value = 0;
		market_pressed = false;
		upgrade_pressed = false;
		weapen_pressed = true;


	}
	/// <summary>
	/// This selects the upgrade tab and returns to slot 1, in the same way as Weapen.
	/// </summary>
	public void Upgrade()
	{
		scroll_value = 0;
		market_pressed = false;
		weapen_pressed = false;
		upgrade_pressed = true;
	}
	/// <summary>
	/// Unlike the other two tab handlers, this one keeps scroll_value, so the value stays as it was
	/// until another tab handler resets it.
	/// </summary>
	public void Market()
	{
		weapen_pressed = false;
		upgrade_pressed = false;
		market_pressed = true;
	}
	/// <summary>
	/// Adding 320 steps back toward slot 1. There is no clamp here, so the range is held only
	/// because Update hides the arrow at either end.
	/// </summary>
	public void LeftMove()
	{
		scroll_value = scroll_value+320;
		leftmove_pressed = true;
	}
	/// <summary>
	/// Subtracting 320 steps toward later slots. It is bounded in the same way, by Update hiding
	/// the right arrow at the last slot.
	/// </summary>
	public void RightMove()
	{
		scroll_value = scroll_value-320;
		rightMove_pressed = true;
	}
	/// <summary>
	/// This only records a request; the coin check and PlayerPrefs writes happen in Update. The
	/// bands do not overlap, so at most one slot flag is raised for the active tab.
	/// </summary>
	public void buy()
	{
		if (weapen_pressed) 
		{

			if (scroll_value <= 0 && scroll_value > -10) {
				weapen1_buy = true;

			}
			if (scroll_value < -10 && scroll_value > -350) {
				weapen2_buy = true;
			

			}
			if (scroll_value < -350 && scroll_value > -700) {
				weapen3_buy = true;
			

			}
			if (scroll_value < -800 && scroll_value > -1000) {
				weapen4_buy = true;

			}
			if (scroll_value < -1000 && scroll_value > -1300) {
				weapen5_buy = true;
			

			}
		}
		if (upgrade_pressed) 
		{
			if (scroll_value < 1 && scroll_value > -10) 
			{
				upgrade1_buy = true;
			}
			if (scroll_value < -10 && scroll_value > -350) 
			{
				upgrade2_buy = true;
			}
			if (scroll_value < -350 && scroll_value > -650) 
			{
				upgrade3_buy = true;
			}
			if (scroll_value < -650 && scroll_value > -1000) 
			{
				upgrade4_buy = true;
			}
			if (scroll_value < -1000 && scroll_value > -1300) 
			{
				upgrade5_buy = true;
			}
			if (scroll_value < -1300 && scroll_value > -1610) 
			{
				upgrade6_buy = true;
			}
			if (scroll_value < -1610 && scroll_value > -1950) 
			{
				upgrade7_buy = true;
			}
			if (scroll_value < -1950 && scroll_value > -2250) 
			{
				upgrade8_buy = true;
			}
			if (scroll_value < -2250 && scroll_value > -2600) 
			{
				upgrade9_buy = true;
			}
		}
		buy_pressed = true;
	}
	/// <summary>
	/// Later slots are flagged only if they are already unlocked, and Update checks the unlock
	/// again before writing. Weapon slot 1 is always allowed.
	/// </summary>
	public void Equeep()
	{
		if (weapen_pressed) {

			if (scroll_value <= 0 && scroll_value > -10) {
				equeep1_pressesd = true;

			}
			if (scroll_value < -10 && scroll_value > -350 && PlayerPrefs.GetInt("weapen2_unlocked") == 1) {
				equeep2_pressesd = true;

			}
			if (scroll_value < -350 && scroll_value > -700 && PlayerPrefs.GetInt("weapen3_unlocked") == 1) {
				equeep3_pressesd = true;

			}
			if (scroll_value < -800 && scroll_value > -1000 && PlayerPrefs.GetInt("weapen4_unlocked") == 1) {
				equeep4_pressesd = true;

			}
			if (scroll_value < -1000 && scroll_value > -1300 && PlayerPrefs.GetInt("weapen5_unlocked") == 1) {
				equeep5_pressesd = true;

			}
		}

		if (upgrade_pressed) {

			if (scroll_value < 1 && scroll_value > -10 && PlayerPrefs.GetInt("upgrade1_unlocked") == 1) {
				equeep1_pressesd = true;

			}
			if (scroll_value < -10 && scroll_value > -350 && PlayerPrefs.GetInt("upgrade2_unlocked") == 1) {
				equeep2_pressesd = true;

			}
			if (scroll_value < -350 && scroll_value > -650 && PlayerPrefs.GetInt("upgrade3_unlocked") == 1) {
				equeep3_pressesd = true;

			}
			if (scroll_value < -650 && scroll_value > -1000 && PlayerPrefs.GetInt("upgrade4_unlocked") == 1) {
				equeep4_pressesd = true;

			}
			if (scroll_value < -1000 && scroll_value > -1300 && PlayerPrefs.GetInt("upgrade5_unlocked") == 1) {
				equeep5_pressesd = true;

			}
			if (scroll_value < -1300 && scroll_value > -1610 && PlayerPrefs.GetInt("upgrade6_unlocked") == 1) {
				equeep6_pressesd = true;

			}
			if (scroll_value < -1610 && scroll_value > -1950 && PlayerPrefs.GetInt("upgrade7_unlocked") == 1) {
				equeep7_pressesd = true;

			}
			if (scroll_value < -1950 && scroll_value > -2250 && PlayerPrefs.GetInt("upgrade8_unlocked") == 1) {
				equeep8_pressesd = true;

			}
			if (scroll_value < -2250 && scroll_value > -2600 && PlayerPrefs.GetInt("upgrade9_unlocked") == 1) {
				equeep9_pressesd = true;

			}
		}
	}
	/// <summary>
	/// This handler does not check the active tab and always uses the upgrade bands. The flags it
	/// raises are acted on only while the upgrade tab is selected, and until then they stay set.
	/// </summary>
	public void UnEquip()
	{
		if (scroll_value < 1 && scroll_value > -10 && PlayerPrefs.GetInt("upgrade1_unlocked") == 1) {
			Unequeep1_pressesd = true;

		}
		if (scroll_value < -10 && scroll_value > -350 && PlayerPrefs.GetInt("upgrade2_unlocked") == 1) {
			Unequeep2_pressesd = true;

		}
		if (scroll_value < -350 && scroll_value > -650 && PlayerPrefs.GetInt("upgrade3_unlocked") == 1) {
			Unequeep3_pressesd = true;

		}
		if (scroll_value < -650 && scroll_value > -1000 && PlayerPrefs.GetInt("upgrade4_unlocked") == 1) {
			Unequeep4_pressesd = true;

		}
		if (scroll_value < -1000 && scroll_value > -1300 && PlayerPrefs.GetInt("upgrade5_unlocked") == 1) {
			Unequeep5_pressesd = true;

		}
		if (scroll_value < -1300 && scroll_value > -1610 && PlayerPrefs.GetInt("upgrade6_unlocked") == 1) {
			Unequeep6_pressesd = true;

		}
		if (scroll_value < -1610 && scroll_value > -1950 && PlayerPrefs.GetInt("upgrade7_unlocked") == 1) {
			Unequeep7_pressesd = true;

		}
		if (scroll_value < -1950 && scroll_value > -2250 && PlayerPrefs.GetInt("upgrade8_unlocked") == 1) {
			Unequeep8_pressesd = true;

		}
		if (scroll_value < -2250 && scroll_value > -2600 && PlayerPrefs.GetInt("upgrade9_unlocked") == 1) {
			Unequeep9_pressesd = true;

		}
	}
	/// <summary>
	/// Clearing the shared open flag makes Update slide the page and camera out. Resetting
	/// scroll_value here means that if an arrow was pressed earlier, the active grid eases back to
	/// the first slot on the following frames.
	/// </summary>
	public void Ok()
	{
		MenuPage_Script.inapp_pressed = false;
		scroll_value = 0;

	}
}
