/*
 * Runs a two-tab shop screen: an upgrades carousel of nine items and a market panel, with coins,
 * purchases and the equipped item stored in PlayerPrefs. The public button handlers only move
 * scroll_value or raise one-shot request flags. Update, running every frame, reads those flags,
 * writes the matching PlayerPrefs keys, clears the flags and redraws the panel. scroll_value is
 * the shared selector: it is the grid's target x, and through nine fixed value bands it picks
 * which item's title, price, text and button states are shown and which item a buy, equip or
 * unequip press applies to. While the market tab is open, scroll_value is forced back to 0 every
 * frame.
 */
using UnityEngine;

public class survial_market_script : MonoBehaviour {

	/// <summary>
	/// Each tab parent has two children that are toggled as a pair to show the active or inactive
	/// look. upgrades_grid holds the item objects, with child index equal to item number minus one,
	/// which is the index the rotation code skips for the selected item.
	/// </summary>
	public GameObject market_parent , upgrades_parent , upgrades_grid ,left_butt, right_butt;
	public GameObject srvl_upgrade_equip, srvl_upgrade_unequip;
	/// <summary>
	/// These are static, so they are shared by every instance and can be set from other scripts.
	/// Upgrades, Market and Start keep upgrade_pressed and market_pressed opposite. Nothing in this
	/// class clears the two move flags.
	/// </summary>
	static public bool upgrade_pressed, market_pressed, leftmove_pressed, rightmove_pressed;
	/// <summary>
	/// One-shot buy requests, one per item. suvl_buyUpgrade sets them, and Update clears them once
	/// the purchase succeeds or is sent to the market tab.
	/// </summary>
	bool srvl_upgrade1_buy , srvl_upgrade2_buy , srvl_upgrade3_buy ,srvl_upgrade4_buy , srvl_upgrade5_buy , srvl_upgrade6_buy , srvl_upgrade7_buy , srvl_upgrade8_buy , srvl_upgrade9_buy ;
	/// <summary>
	/// Equip requests. Survl_EquipUpgrade sets one only for an item whose unlocked key is 1, and
	/// Update clears it after it writes the equipped keys.
	/// </summary>
	bool srvl_upgrade1_equip, srvl_upgrade2_equip, srvl_upgrade3_equip, srvl_upgrade4_equip, srvl_upgrade5_equip, srvl_upgrade6_equip, srvl_upgrade7_equip, srvl_upgrade8_equip, srvl_upgrade9_equip;
	/// <summary>
	/// Unequip requests. Any one of them set makes Update clear every equipped key and all nine
	/// flags at once.
	/// </summary>
	bool srvl_upgrade1_unequip, srvl_upgrade2_unequip, srvl_upgrade3_unequip, srvl_upgrade4_unequip, srvl_upgrade5_unequip, srvl_upgrade6_unequip, srvl_upgrade7_unequip, srvl_upgrade8_unequip, srvl_upgrade9_unequip;
	/// <summary>
	/// The grid's target x, moved in steps of 320 by the arrows, so it takes 0, -320, -640, ...
	/// -2560 for items 1 to 9. Each step lands inside exactly one band; for example, -640 falls in
	/// (-650, -350), which is item 3. The left arrow hides at 0 or above and the right arrow below
	/// -2500, so -2560 is the last reachable stop.
	/// </summary>
	float scroll_value;
	public UISprite Upgrade_title ;
	public UISprite srvl_upgrade_buy_but ;
	public UISprite srvl_upgrade_equip_but ;
	public UILabel srvl_upgrades_coins_lable;
	public UILabel srvl_total_Gold;
	public UILabel srvl_upgrade_content_lable;
	
	/// <summary>
	/// The screen opens on the upgrades tab with the market tab inactive.
	/// </summary>
	void Start () 
	{
		upgrade_pressed = true;
		market_pressed = false;
	}
	void Update () 
	{
		// update the total coins of the player
		srvl_total_Gold.text = "" + PlayerPrefs.GetInt ("AllCoins");
		//upgrade tabs condition
		if(upgrade_pressed)
		{
			// In the upgrades tab view, child 0 is hidden and child 1 is shown; the else branch
			// swaps them.
			upgrades_parent.transform.GetChild(0).gameObject.SetActive(false);
			upgrades_parent.transform.GetChild(1).gameObject.SetActive(true);
		}else
		{
			upgrades_parent.transform.GetChild(0).gameObject.SetActive(true);
			upgrades_parent.transform.GetChild(1).gameObject.SetActive(false);
		}
		//market tabs condition
		if(market_pressed)
		{
			// The market view hides both arrows and pins scroll_value to 0 every frame, so
			// returning to upgrades always starts at item 1.
			market_parent.transform.GetChild(1).gameObject.SetActive(false);
			market_parent.transform.GetChild(0).gameObject.SetActive(true);
			left_butt.SetActive (false);
			right_butt.SetActive (false);
			scroll_value = 0;
		}else
		{
			market_parent.transform.GetChild(1).gameObject.SetActive(true);
			market_parent.transform.GetChild(0).gameObject.SetActive(false);
		}

		//grid scroll left and right
		if(leftmove_pressed)
		upgrades_grid.transform.localPosition =  Vector3.Lerp (upgrades_grid.transform.localPosition, new Vector3(scroll_value,20,0), 2 * Time.deltaTime);
		// Both directions ease the grid toward the same target, (scroll_value, 20, 0). Lerp with t
		// = 2 * deltaTime covers a fixed share of the remaining gap each frame: at 60 fps
		// (deltaTime ≈ 0.0167) that is about 3.3%, so the motion slows as it nears the target.
		// After either flag is first set, this runs on every frame.
		if(rightmove_pressed)
		upgrades_grid.transform.localPosition =  Vector3.Lerp (upgrades_grid.transform.localPosition, new Vector3(scroll_value,20,0), 2 * Time.deltaTime);

		//upgrades tab content
		if(upgrade_pressed)
		{
			#region equipping upgrades
			// Each equip request writes 1 to its own key and 0 to the other eight, leaving one
			// item equipped. These blocks run before the item display below, so the equip and
			// unequip buttons reflect the change in the same frame. If several flags were pending,
			// the highest-numbered block runs last and its item stays equipped.
			if(srvl_upgrade1_equip)
			{
				PlayerPrefs.SetInt("srvl_upgrade1_equipped" , 1);
				PlayerPrefs.SetInt("srvl_upgrade2_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade3_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade4_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade5_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade6_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade7_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade8_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade9_equipped" , 0);
				srvl_upgrade1_equip = false;
			}
			if(srvl_upgrade2_equip)
			{
				PlayerPrefs.SetInt("srvl_upgrade1_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade2_equipped" , 1);
				PlayerPrefs.SetInt("srvl_upgrade3_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade4_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade5_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade6_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade7_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade8_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade9_equipped" , 0);
				srvl_upgrade2_equip = false;
			}
			if(srvl_upgrade3_equip)
			{
				PlayerPrefs.SetInt("srvl_upgrade1_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade2_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade3_equipped" , 1);
				PlayerPrefs.SetInt("srvl_upgrade4_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade5_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade6_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade7_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade8_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade9_equipped" , 0);
				srvl_upgrade3_equip = false;
			}
			if(srvl_upgrade4_equip)
			{
				PlayerPrefs.SetInt("srvl_upgrade1_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade2_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade3_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade4_equipped" , 1);
				PlayerPrefs.SetInt("srvl_upgrade5_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade6_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade7_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade8_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade9_equipped" , 0);
				srvl_upgrade4_equip = false;
			}
			if(srvl_upgrade5_equip)
			{
				PlayerPrefs.SetInt("srvl_upgrade1_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade2_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade3_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade4_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade5_equipped" , 1);
				PlayerPrefs.SetInt("srvl_upgrade6_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade7_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade8_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade9_equipped" , 0);
				srvl_upgrade5_equip = false;
			}
			if(srvl_upgrade6_equip)
			{
				PlayerPrefs.SetInt("srvl_upgrade1_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade2_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade3_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade4_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade5_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade6_equipped" , 1);
				PlayerPrefs.SetInt("srvl_upgrade7_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade8_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade9_equipped" , 0);
				srvl_upgrade6_equip = false;
			}
			if(srvl_upgrade7_equip)
			{
				PlayerPrefs.SetInt("srvl_upgrade1_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade2_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade3_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade4_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade5_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade6_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade7_equipped" , 1);
				PlayerPrefs.SetInt("srvl_upgrade8_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade9_equipped" , 0);
				srvl_upgrade7_equip = false;
			}
			if(srvl_upgrade8_equip)
			{
				PlayerPrefs.SetInt("srvl_upgrade1_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade2_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade3_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade4_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade5_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade6_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade7_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade8_equipped" , 1);
				PlayerPrefs.SetInt("srvl_upgrade9_equipped" , 0);
				srvl_upgrade8_equip = false;
			}
			if(srvl_upgrade9_equip)
			{
				PlayerPrefs.SetInt("srvl_upgrade1_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade2_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade3_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade4_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade5_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade6_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade7_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade8_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade9_equipped" , 1);
				srvl_upgrade9_equip = false;
			}
			#endregion
			#region unequipping upgrade
			// Any unequip request clears all nine equipped keys, not only the current item's, and
			// then drops every unequip flag.
			if(srvl_upgrade1_unequip ||srvl_upgrade2_unequip ||srvl_upgrade3_unequip ||srvl_upgrade4_unequip ||srvl_upgrade5_unequip || srvl_upgrade6_unequip || srvl_upgrade7_unequip || srvl_upgrade8_unequip || srvl_upgrade9_unequip )
			{
				PlayerPrefs.SetInt("srvl_upgrade1_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade2_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade3_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade4_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade5_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade6_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade7_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade8_equipped" , 0);
				PlayerPrefs.SetInt("srvl_upgrade9_equipped" , 0);
				srvl_upgrade1_unequip = false;
				srvl_upgrade2_unequip = false;
				srvl_upgrade3_unequip = false;
				srvl_upgrade4_unequip = false;
				srvl_upgrade5_unequip = false;
				srvl_upgrade6_unequip = false;
				srvl_upgrade7_unequip = false;
				srvl_upgrade8_unequip = false;
				srvl_upgrade9_unequip = false;
			}
			#endregion

			//disable right arrow button on scrolls  
			if(scroll_value < -2500)
			{right_butt.SetActive (false);}
			else if( market_pressed == false)
			{right_butt.SetActive (true) ;}
			
			//disable left arrow button on scrolls
			if(scroll_value >= 0 )
			{left_butt.SetActive (false);}
			else if( market_pressed == false)
			{left_butt.SetActive (true);}

			// Band for item 1, where scroll_value is 0. The bounds are strict, so a value exactly
			// on a boundary, such as -10 or -350, matches no item block; the title, labels and
			// buttons then keep whatever was last drawn. Steps of 320 never land on a boundary.
			if(scroll_value < 1 && scroll_value > -10)
			{
				Upgrade_title.spriteName = "SCHOOL-BAG";
				Upgrade_title.SetDimensions (138,26);
				srvl_upgrades_coins_lable.text = "100";
				srvl_upgrade_content_lable.text = "Put some funk with a classy bag";
				// Every grid child except the selected item's own is set to a fixed angle; child 0
				// is skipped here. Each later block skips its own index in the same way, leaving
				// the selected child's rotation untouched.
				upgrades_grid.transform.GetChild(1).gameObject.transform.localRotation =   Quaternion.Euler(0, 77, 0);
				upgrades_grid.transform.GetChild(2).gameObject.transform.localRotation =   Quaternion.Euler(0, 164, 0);
				upgrades_grid.transform.GetChild(3).gameObject.transform.localRotation =   Quaternion.Euler(0, 140, 0);
				upgrades_grid.transform.GetChild(4).gameObject.transform.localRotation =   Quaternion.Euler(0, 155, 0);
				upgrades_grid.transform.GetChild(5).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(6).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(7).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(8).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				#region item purchase
				// A purchase needs a pending request, enough coins and the item not yet bought.
				// For example, with 250 coins, buying this 100-coin item leaves 150 and sets both
				// unlocked and purchased to 1. The unlocked key is what the equip and unequip
				// handlers check.
				if(srvl_upgrade1_buy && PlayerPrefs.GetInt("AllCoins") >= 100 && PlayerPrefs.GetInt("srvl_upgrade1_purchased") == 0)
				{ 
					PlayerPrefs.SetInt("AllCoins" , PlayerPrefs.GetInt("AllCoins") -  100); 
					PlayerPrefs.SetInt("srvl_upgrade1_unlocked" , 1); 
					PlayerPrefs.SetInt("srvl_upgrade1_purchased" , 1);
					srvl_upgrade1_buy = false;
				}else if(srvl_upgrade1_buy && PlayerPrefs.GetInt("srvl_upgrade1_purchased") == 0)
				{
					// This branch is reached only when the request is pending and the item is
					// unbought but coins fall short. The view flips to the market tab, and that
					// tab's branch above then resets scroll_value to 0.
					market_pressed = true;
					upgrade_pressed = false;
					srvl_upgrade1_buy = false;
				}
				#endregion
				#region item buy ,equip or unequip state change
				// Only one of the equip and unequip objects is shown, chosen by whether this
				// item's equipped key is 1.
				if(PlayerPrefs.GetInt("srvl_upgrade1_equipped") == 1)
				{
					srvl_upgrade_equip.SetActive(false);
					srvl_upgrade_unequip.SetActive(true);
				}else 
				{
					srvl_upgrade_equip.SetActive(true);
					srvl_upgrade_unequip.SetActive(false);
				}

				
				// A bought item gets a desaturated buy sprite and a normal equip sprite. An
				// unbought one gets the reverse, set through srvl_upgrade_equip_but.
				if(PlayerPrefs.GetInt("srvl_upgrade1_purchased") == 1)
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					srvl_upgrade_equip.gameObject.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL";
				}else
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL";
					srvl_upgrade_equip_but.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				#endregion
			}
			// Item 2, priced at 200, reached at scroll_value -320. Child 1 is skipped in the
			// rotation reset.
			if(scroll_value < -10 && scroll_value > -350)
			{
				Upgrade_title.spriteName = "Leo's-Hat";
				Upgrade_title.SetDimensions (116,21);
				srvl_upgrades_coins_lable.text = "200";
				srvl_upgrade_content_lable.text = "Be trendy and classic!!";
				upgrades_grid.transform.GetChild(0).gameObject.transform.localRotation = Quaternion.Euler(0, -45.61761f, 0);
				upgrades_grid.transform.GetChild(2).gameObject.transform.localRotation =   Quaternion.Euler(0, 164, 0);
				upgrades_grid.transform.GetChild(3).gameObject.transform.localRotation =   Quaternion.Euler(0, 140, 0);
				upgrades_grid.transform.GetChild(4).gameObject.transform.localRotation =   Quaternion.Euler(0, 155, 0);
				upgrades_grid.transform.GetChild(5).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(6).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(7).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(8).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				#region item purchase
				// For example, with 250 coins this purchase leaves 50. With 150 coins it fails the
				// coin check, and the else branch opens the market tab instead.
				if(srvl_upgrade2_buy && PlayerPrefs.GetInt("AllCoins") >= 200 && PlayerPrefs.GetInt("srvl_upgrade2_purchased") == 0)
				{ 
					PlayerPrefs.SetInt("AllCoins" , PlayerPrefs.GetInt("AllCoins") -  200); 
					PlayerPrefs.SetInt("srvl_upgrade2_unlocked" , 1); 
					PlayerPrefs.SetInt("srvl_upgrade2_purchased" , 1);
					srvl_upgrade2_buy = false;
				}else if(srvl_upgrade2_buy && PlayerPrefs.GetInt("srvl_upgrade2_purchased") == 0)
				{
					market_pressed = true;
					upgrade_pressed = false;
					srvl_upgrade2_buy = false;
				}
				#endregion
				#region item buy ,equip or unequip state change
				if(PlayerPrefs.GetInt("srvl_upgrade2_equipped") == 1)
				{
					srvl_upgrade_equip.SetActive(false);
					srvl_upgrade_unequip.SetActive(true);
				}else
				{
					srvl_upgrade_equip.SetActive(true);
					srvl_upgrade_unequip.SetActive(false);
				}
				
				if(PlayerPrefs.GetInt("srvl_upgrade2_purchased") == 1 )
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					srvl_upgrade_equip.gameObject.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL";
				}else
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL";
					srvl_upgrade_equip_but.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				#endregion
			}
			// Item 3, priced at 300, reached at -640. Child 2 is skipped.
			if(scroll_value < -350 && scroll_value > -650)
			{
				Upgrade_title.spriteName = "military-header";
				Upgrade_title.SetDimensions (195,27);
				srvl_upgrades_coins_lable.text = "300";
				srvl_upgrade_content_lable.text = "Roger that !!";
				upgrades_grid.transform.GetChild(0).gameObject.transform.localRotation =   Quaternion.Euler(0, -45.61761f, 0);
				upgrades_grid.transform.GetChild(1).gameObject.transform.localRotation =   Quaternion.Euler(0, 77, 0);
				upgrades_grid.transform.GetChild(3).gameObject.transform.localRotation =   Quaternion.Euler(0, 140, 0);
				upgrades_grid.transform.GetChild(4).gameObject.transform.localRotation =   Quaternion.Euler(0, 155, 0);
				upgrades_grid.transform.GetChild(5).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(6).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(7).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(8).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				#region item purchase
				if(srvl_upgrade3_buy && PlayerPrefs.GetInt("AllCoins") >= 300 && PlayerPrefs.GetInt("srvl_upgrade3_purchased") == 0)
				{ 
					PlayerPrefs.SetInt("AllCoins" , PlayerPrefs.GetInt("AllCoins") -  300); 
					PlayerPrefs.SetInt("srvl_upgrade3_unlocked" , 1); 
					PlayerPrefs.SetInt("srvl_upgrade3_purchased" , 1);
					srvl_upgrade3_buy = false;
				}else if(srvl_upgrade3_buy && PlayerPrefs.GetInt("srvl_upgrade3_purchased") == 0)
				{
					market_pressed = true;
					upgrade_pressed = false;
					srvl_upgrade3_buy = false;
				}
				#endregion
				#region item buy ,equip or unequip state change
				if(PlayerPrefs.GetInt("srvl_upgrade3_equipped") == 1)
				{
					srvl_upgrade_equip.SetActive(false);
					srvl_upgrade_unequip.SetActive(true);
				}else
				{
					srvl_upgrade_equip.SetActive(true);
					srvl_upgrade_unequip.SetActive(false);
				}
				
				if(PlayerPrefs.GetInt("srvl_upgrade3_purchased") == 1 )
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					srvl_upgrade_equip.gameObject.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL";
				}else
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL";
					srvl_upgrade_equip_but.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				#endregion
			}
			// Item 4, priced at 400, reached at -960. Child 3 is skipped.
			if(scroll_value < -650 && scroll_value > -1000)
			{
				Upgrade_title.spriteName = "Caribbean-Groove";
				Upgrade_title.SetDimensions (208,21);
				srvl_upgrades_coins_lable.text = "400";
				srvl_upgrade_content_lable.text = "Greatness of the caribbean islands";
				upgrades_grid.transform.GetChild(0).gameObject.transform.localRotation =   Quaternion.Euler(0, -45.61761f, 0);
				upgrades_grid.transform.GetChild(1).gameObject.transform.localRotation =   Quaternion.Euler(0, 77, 0);
				upgrades_grid.transform.GetChild(2).gameObject.transform.localRotation =   Quaternion.Euler(0, 164, 0);
				upgrades_grid.transform.GetChild(4).gameObject.transform.localRotation =   Quaternion.Euler(0, 155, 0);
				upgrades_grid.transform.GetChild(5).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(6).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(7).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(8).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				#region item purchase
				if(srvl_upgrade4_buy && PlayerPrefs.GetInt("AllCoins") >= 400 && PlayerPrefs.GetInt("srvl_upgrade4_purchased") == 0)
				{ 
					PlayerPrefs.SetInt("AllCoins" , PlayerPrefs.GetInt("AllCoins") -  400); 
					PlayerPrefs.SetInt("srvl_upgrade4_unlocked" , 1); 
					PlayerPrefs.SetInt("srvl_upgrade4_purchased" , 1);
					srvl_upgrade4_buy = false;
				}else if(srvl_upgrade4_buy && PlayerPrefs.GetInt("srvl_upgrade4_purchased") == 0)
				{
					market_pressed = true;
					upgrade_pressed = false;
					srvl_upgrade4_buy = false;
				}
				#endregion
				#region item buy ,equip or unequip state change
				if(PlayerPrefs.GetInt("srvl_upgrade4_equipped") == 1)
				{
					srvl_upgrade_equip.SetActive(false);
					srvl_upgrade_unequip.SetActive(true);
				}else
				{
					srvl_upgrade_equip.SetActive(true);
					srvl_upgrade_unequip.SetActive(false);
				}
				
				if(PlayerPrefs.GetInt("srvl_upgrade4_purchased") == 1 )
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					srvl_upgrade_equip.gameObject.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL";
				}else
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL";
					srvl_upgrade_equip_but.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				#endregion
			}
			// Item 5, priced at 500, reached at -1280. Child 4 is skipped.
			if(scroll_value < -1000 && scroll_value > -1300)
			{
				Upgrade_title.spriteName = "MOCHA";
				Upgrade_title.SetDimensions (78,21);
				srvl_upgrades_coins_lable.text = "500";
				srvl_upgrade_content_lable.text = "Update to modern looks";
				upgrades_grid.transform.GetChild(0).gameObject.transform.localRotation =   Quaternion.Euler(0, -45.61761f, 0);
				upgrades_grid.transform.GetChild(1).gameObject.transform.localRotation =   Quaternion.Euler(0, 77, 0);
				upgrades_grid.transform.GetChild(2).gameObject.transform.localRotation =   Quaternion.Euler(0, 164, 0);
				upgrades_grid.transform.GetChild(3).gameObject.transform.localRotation =   Quaternion.Euler(0, 140, 0);
				upgrades_grid.transform.GetChild(5).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(6).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(7).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(8).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				#region item purchase
				if(srvl_upgrade5_buy && PlayerPrefs.GetInt("AllCoins") >= 500 && PlayerPrefs.GetInt("srvl_upgrade5_purchased") == 0)
				{ 
					PlayerPrefs.SetInt("AllCoins" , PlayerPrefs.GetInt("AllCoins") -  500); 
					PlayerPrefs.SetInt("srvl_upgrade5_unlocked" , 1); 
					PlayerPrefs.SetInt("srvl_upgrade5_purchased" , 1);
					srvl_upgrade5_buy = false;
				}else if(srvl_upgrade5_buy && PlayerPrefs.GetInt("srvl_upgrade5_purchased") == 0)
				{
					market_pressed = true;
					upgrade_pressed = false;
					srvl_upgrade5_buy = false;
				}
				#endregion
				#region item buy ,equip or unequip state change
				if(PlayerPrefs.GetInt("srvl_upgrade5_equipped") == 1)
				{
					srvl_upgrade_equip.SetActive(false);
					srvl_upgrade_unequip.SetActive(true);
				}else
				{
					srvl_upgrade_equip.SetActive(true);
					srvl_upgrade_unequip.SetActive(false);
				}
				
				if(PlayerPrefs.GetInt("srvl_upgrade5_purchased") == 1 )
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					srvl_upgrade_equip.gameObject.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL";
				}else
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL";
					srvl_upgrade_equip_but.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				#endregion
			}
			// Item 6, priced at 600, reached at -1600, which lies just inside the -1610 bound.
			// Child 5 is skipped.
			if(scroll_value < -1300 && scroll_value > -1610)
			{
				Upgrade_title.spriteName = "cow-boy";
				Upgrade_title.SetDimensions (108,27);
				srvl_upgrades_coins_lable.text = "600";
				srvl_upgrade_content_lable.text = "heee haaa!!! I got them";
				upgrades_grid.transform.GetChild(0).gameObject.transform.localRotation =   Quaternion.Euler(0, -45.61761f, 0);
				upgrades_grid.transform.GetChild(1).gameObject.transform.localRotation =   Quaternion.Euler(0, 77, 0);
				upgrades_grid.transform.GetChild(2).gameObject.transform.localRotation =   Quaternion.Euler(0, 164, 0);
				upgrades_grid.transform.GetChild(3).gameObject.transform.localRotation =   Quaternion.Euler(0, 140, 0);
				upgrades_grid.transform.GetChild(4).gameObject.transform.localRotation =   Quaternion.Euler(0, 155, 0);
				upgrades_grid.transform.GetChild(6).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(7).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(8).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				#region item purchase
				if(srvl_upgrade6_buy && PlayerPrefs.GetInt("AllCoins") >= 600 && PlayerPrefs.GetInt("srvl_upgrade6_purchased") == 0)
				{ 
					PlayerPrefs.SetInt("AllCoins" , PlayerPrefs.GetInt("AllCoins") -  600); 
					PlayerPrefs.SetInt("srvl_upgrade6_unlocked" , 1); 
					PlayerPrefs.SetInt("srvl_upgrade6_purchased" , 1);
					srvl_upgrade6_buy = false;
				}else if(srvl_upgrade6_buy && PlayerPrefs.GetInt("srvl_upgrade6_purchased") == 0)
				{
					market_pressed = true;
					upgrade_pressed = false;
					srvl_upgrade6_buy = false;
				}
				#endregion
				#region item buy ,equip or unequip state change
				if(PlayerPrefs.GetInt("srvl_upgrade6_equipped") == 1)
				{
					srvl_upgrade_equip.SetActive(false);
					srvl_upgrade_unequip.SetActive(true);
				}else
				{
					srvl_upgrade_equip.SetActive(true);
					srvl_upgrade_unequip.SetActive(false);
				}
				
				if(PlayerPrefs.GetInt("srvl_upgrade6_purchased") == 1 )
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					srvl_upgrade_equip.gameObject.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL";
				}else
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL";
					srvl_upgrade_equip_but.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				#endregion
			}
			// Item 7, priced at 700, reached at -1920. Child 6 is skipped.
			if(scroll_value < -1610 && scroll_value > -1950)
			{
				Upgrade_title.spriteName = "modren-looks";
				Upgrade_title.SetDimensions (174,21);
				srvl_upgrades_coins_lable.text = "700";
				srvl_upgrade_content_lable.text = "Hey watsup bro!!";
				upgrades_grid.transform.GetChild(0).gameObject.transform.localRotation =   Quaternion.Euler(0, -45.61761f, 0);
				upgrades_grid.transform.GetChild(1).gameObject.transform.localRotation =   Quaternion.Euler(0, 77, 0);
				upgrades_grid.transform.GetChild(2).gameObject.transform.localRotation =   Quaternion.Euler(0, 164, 0);
				upgrades_grid.transform.GetChild(3).gameObject.transform.localRotation =   Quaternion.Euler(0, 140, 0);
				upgrades_grid.transform.GetChild(4).gameObject.transform.localRotation =   Quaternion.Euler(0, 155, 0);
				upgrades_grid.transform.GetChild(5).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(7).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(8).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				#region item purchase 
				if(srvl_upgrade7_buy && PlayerPrefs.GetInt("AllCoins") >= 700 && PlayerPrefs.GetInt("srvl_upgrade7_purchased") == 0)
				{ 
					PlayerPrefs.SetInt("AllCoins" , PlayerPrefs.GetInt("AllCoins") -  700); 
					PlayerPrefs.SetInt("srvl_upgrade7_unlocked" , 1); 
					PlayerPrefs.SetInt("srvl_upgrade7_purchased" , 1);
					srvl_upgrade7_buy = false;
				}else if(srvl_upgrade7_buy && PlayerPrefs.GetInt("srvl_upgrade7_purchased") == 0)
				{
					market_pressed = true;
					upgrade_pressed = false;
					srvl_upgrade7_buy = false;
				}
				#endregion
				#region item buy ,equip or unequip state change
				if(PlayerPrefs.GetInt("srvl_upgrade7_equipped") == 1)
				{
					srvl_upgrade_equip.SetActive(false);
					srvl_upgrade_unequip.SetActive(true);
				}else
				{
					srvl_upgrade_equip.SetActive(true);
					srvl_upgrade_unequip.SetActive(false);
				}
				
				if(PlayerPrefs.GetInt("srvl_upgrade7_purchased") == 1 )
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					srvl_upgrade_equip.gameObject.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL";
				}else
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL";
					srvl_upgrade_equip_but.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				#endregion
			}
			// Item 8, priced at 800, reached at -2240, which lies just inside the -2250 bound.
			// Child 7 is skipped.
			if(scroll_value < -1950 && scroll_value > -2250)
			{
				Upgrade_title.spriteName = "castle-gaurd";
				Upgrade_title.SetDimensions (162,21);
				srvl_upgrades_coins_lable.text = "800";
				srvl_upgrade_content_lable.text = "Your majesty!!";
				upgrades_grid.transform.GetChild(0).gameObject.transform.localRotation =   Quaternion.Euler(0, -45.61761f, 0);
				upgrades_grid.transform.GetChild(1).gameObject.transform.localRotation =   Quaternion.Euler(0, 77, 0);
				upgrades_grid.transform.GetChild(2).gameObject.transform.localRotation =   Quaternion.Euler(0, 164, 0);
				upgrades_grid.transform.GetChild(3).gameObject.transform.localRotation =   Quaternion.Euler(0, 140, 0);
				upgrades_grid.transform.GetChild(4).gameObject.transform.localRotation =   Quaternion.Euler(0, 155, 0);
				upgrades_grid.transform.GetChild(5).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(6).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(8).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				#region item purchase 
				if(srvl_upgrade8_buy && PlayerPrefs.GetInt("AllCoins") >= 800 && PlayerPrefs.GetInt("srvl_upgrade8_purchased") == 0)
				{ 
					PlayerPrefs.SetInt("AllCoins" , PlayerPrefs.GetInt("AllCoins") -  800); 
					PlayerPrefs.SetInt("srvl_upgrade8_unlocked" , 1); 
					PlayerPrefs.SetInt("srvl_upgrade8_purchased" , 1);
					srvl_upgrade8_buy = false;
				}else if(srvl_upgrade8_buy && PlayerPrefs.GetInt("srvl_upgrade8_purchased") == 0)
				{
					market_pressed = true;
					upgrade_pressed = false;
					srvl_upgrade8_buy = false;
				}
				#endregion
				#region item buy ,equip or unequip state change
				if(PlayerPrefs.GetInt("srvl_upgrade8_equipped") == 1)
				{
					srvl_upgrade_equip.SetActive(false);
					srvl_upgrade_unequip.SetActive(true);
				}else
				{
					srvl_upgrade_equip.SetActive(true);
					srvl_upgrade_unequip.SetActive(false);
				}
				
				if(PlayerPrefs.GetInt("srvl_upgrade8_purchased") == 1 )
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					srvl_upgrade_equip.gameObject.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL";
				}else
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL";
					srvl_upgrade_equip_but.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				#endregion
			}
			// Item 9, priced at 900, reached at -2560. Because -2560 is below -2500, the right
			// arrow is hidden here. Child 8 is skipped.
			if(scroll_value < -2250 && scroll_value > -2600)
			{
				Upgrade_title.spriteName = "castoom4";
				Upgrade_title.SetDimensions (240,29);
				srvl_upgrades_coins_lable.text = "900";
				srvl_upgrade_content_lable.text = "Required content for this upgrade 9";
				upgrades_grid.transform.GetChild(0).gameObject.transform.localRotation =   Quaternion.Euler(0, -45.61761f, 0);
				upgrades_grid.transform.GetChild(1).gameObject.transform.localRotation =   Quaternion.Euler(0, 77, 0);
				upgrades_grid.transform.GetChild(2).gameObject.transform.localRotation =   Quaternion.Euler(0, 164, 0);
				upgrades_grid.transform.GetChild(3).gameObject.transform.localRotation =   Quaternion.Euler(0, 140, 0);
				upgrades_grid.transform.GetChild(4).gameObject.transform.localRotation =   Quaternion.Euler(0, 155, 0);
				upgrades_grid.transform.GetChild(5).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(6).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				upgrades_grid.transform.GetChild(7).gameObject.transform.localRotation =   Quaternion.Euler(0, -180, 0);
				#region item purchase
				if(srvl_upgrade9_buy && PlayerPrefs.GetInt("AllCoins") >= 900 && PlayerPrefs.GetInt("srvl_upgrade9_purchased") == 0)
				{ 
					PlayerPrefs.SetInt("AllCoins" , PlayerPrefs.GetInt("AllCoins") -  900); 
					PlayerPrefs.SetInt("srvl_upgrade9_unlocked" , 1); 
					PlayerPrefs.SetInt("srvl_upgrade9_purchased" , 1);
					srvl_upgrade9_buy = false;
				}else if(srvl_upgrade9_buy && PlayerPrefs.GetInt("srvl_upgrade9_purchased") == 0)
				{
					market_pressed = true;
					upgrade_pressed = false;
					srvl_upgrade9_buy = false;
				}
				#endregion
				#region item buy ,equip or unequip state change
				if(PlayerPrefs.GetInt("srvl_upgrade9_equipped") == 1)
				{
					srvl_upgrade_equip.SetActive(false);
					srvl_upgrade_unequip.SetActive(true);
				}else
				{
					srvl_upgrade_equip.SetActive(true);
					srvl_upgrade_unequip.SetActive(false);
				}
				
				if(PlayerPrefs.GetInt("srvl_upgrade9_purchased") == 1 )
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL DESATURATED";
					srvl_upgrade_equip.gameObject.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL";
				}else
				{
					srvl_upgrade_buy_but.spriteName = "BUY-NORMAL";
					srvl_upgrade_equip_but.GetComponent<UISprite>().spriteName = "EQUIP-NORMAL DESATURATED";
				}
				#endregion
			}
		}

	}

	 /// <summary>
	 /// The upgrades tab button makes the upgrades view active and the market view inactive.
	 /// </summary>
	 public void Upgrades()
	{		upgrade_pressed = true;
			market_pressed = false;}

	/// <summary>
	/// The market tab button does the reverse. Update then hides the arrows and pins scroll_value
	/// to 0.
	/// </summary>
	public void Market()
	{
		market_pressed = true;
		upgrade_pressed = false;
	}
	
    /// <summary>
    /// Only clears a static flag on survial_selection; nothing in this class changes.
    /// </summary>
    public void Go_survial_market()
	{
		survial_selection.market_survial_pressed = false;
	}

	/// <summary>
	/// Adding 320 moves back one item; for example, -640 becomes -320, which is item 3 to item 2.
	/// There is no clamp here: the range holds only because Update hides this arrow once
	/// scroll_value reaches 0.
	/// </summary>
	public void surv_leftBut()
	{
		scroll_value += 320f;
		leftmove_pressed = true;
	}
	/// <summary>
	/// Subtracting 320 moves forward one item; for example, 0 becomes -320, which is item 1 to item
	/// 2. The right arrow is hidden below -2500, which stops presses past item 9.
	/// </summary>
	public void surv_rightbut()
	{
		scroll_value -= 320;
		rightmove_pressed = true;
	}

	/// <summary>
	/// Turns the current band into a buy request for that item. The bands do not overlap, so each
	/// call sets at most one flag. Update acts on the flag only while the upgrades tab shows the
	/// same band.
	/// </summary>
	public void suvl_buyUpgrade()
	{
		if(	scroll_value < 1 && scroll_value > -10)	{srvl_upgrade1_buy = true;}
		if(	scroll_value < -10 && scroll_value > -350)	{srvl_upgrade2_buy = true;}
		if(	scroll_value < -350 && scroll_value > -650)	{srvl_upgrade3_buy = true;}
		if(	scroll_value < -650 && scroll_value > -1000)	{srvl_upgrade4_buy = true;}
		if(	scroll_value < -1000 && scroll_value > -1300)	{srvl_upgrade5_buy = true;}
		if(	scroll_value < -1300 && scroll_value > -1610)	{srvl_upgrade6_buy = true;}
		if(	scroll_value < -1610 && scroll_value > -1950)	{srvl_upgrade7_buy = true;}
		if(	scroll_value < -1950 && scroll_value > -2250)	{srvl_upgrade8_buy = true;}
		if(	scroll_value < -2250 && scroll_value > -2600)	{srvl_upgrade9_buy = true;}
	}

	/// <summary>
	/// Sets an equip request only if the item in the current band has unlocked set to 1, which a
	/// successful purchase does. Otherwise the press does nothing.
	/// </summary>
	public void Survl_EquipUpgrade()
	{
		if(	scroll_value < 1 && scroll_value > -10 && PlayerPrefs.GetInt("srvl_upgrade1_unlocked") == 1)	{srvl_upgrade1_equip = true;}
		if(	scroll_value < -10 && scroll_value > -350 && PlayerPrefs.GetInt("srvl_upgrade2_unlocked") == 1)	{srvl_upgrade2_equip = true;}
		if(	scroll_value < -350 && scroll_value > -650 && PlayerPrefs.GetInt("srvl_upgrade3_unlocked") == 1)	{srvl_upgrade3_equip = true;}
		if(	scroll_value < -650 && scroll_value > -1000 && PlayerPrefs.GetInt("srvl_upgrade4_unlocked") == 1)	{srvl_upgrade4_equip = true;}
		if(	scroll_value < -1000 && scroll_value > -1300 && PlayerPrefs.GetInt("srvl_upgrade5_unlocked") == 1)	{srvl_upgrade5_equip = true;}
		if(	scroll_value < -1300 && scroll_value > -1610 && PlayerPrefs.GetInt("srvl_upgrade6_unlocked") == 1)	{srvl_upgrade6_equip = true;}
		if(	scroll_value < -1610 && scroll_value > -1950 && PlayerPrefs.GetInt("srvl_upgrade7_unlocked") == 1)	{srvl_upgrade7_equip = true;}
		if(	scroll_value < -1950 && scroll_value > -2250 && PlayerPrefs.GetInt("srvl_upgrade8_unlocked") == 1)	{srvl_upgrade8_equip = true;}
		if(	scroll_value < -2250 && scroll_value > -2600 && PlayerPrefs.GetInt("srvl_upgrade9_unlocked") == 1)	{srvl_upgrade9_equip = true;}
	}

	/// <summary>
	/// Also requires the current item to be unlocked, although the handling in Update then clears
	/// every item's equipped key.
	/// </summary>
	public void Survl_Unequip()
	{
		if(	scroll_value < 1 && scroll_value > -10 && PlayerPrefs.GetInt("srvl_upgrade1_unlocked") == 1)	{srvl_upgrade1_unequip = true;}
		if(	scroll_value < -10 && scroll_value > -350 && PlayerPrefs.GetInt("srvl_upgrade2_unlocked") == 1)	{srvl_upgrade2_unequip = true;}
		if(	scroll_value < -350 && scroll_value > -650 && PlayerPrefs.GetInt("srvl_upgrade3_unlocked") == 1)	{srvl_upgrade3_unequip = true;}
		if(	scroll_value < -650 && scroll_value > -1000 && PlayerPrefs.GetInt("srvl_upgrade4_unlocked") == 1)	{srvl_upgrade4_unequip = true;}
		if(	scroll_value < -1000 && scroll_value > -1300 && PlayerPrefs.GetInt("srvl_upgrade5_unlocked") == 1)	{srvl_upgrade5_unequip = true;}
		if(	scroll_value < -1300 && scroll_value > -1610 && PlayerPrefs.GetInt("srvl_upgrade6_unlocked") == 1)	{srvl_upgrade6_unequip = true;}
		if(	scroll_value < -1610 && scroll_value > -1950 && PlayerPrefs.GetInt("srvl_upgrade7_unlocked") == 1)	{srvl_upgrade7_unequip = true;}
		if(	scroll_value < -1950 && scroll_value > -2250 && PlayerPrefs.GetInt("srvl_upgrade8_unlocked") == 1)	{srvl_upgrade8_unequip = true;}
		if(	scroll_value < -2250 && scroll_value > -2600 && PlayerPrefs.GetInt("srvl_upgrade9_unlocked") == 1)	{srvl_upgrade9_unequip = true;}
	}

	/// <summary>
	/// Clears a static flag on MenuPage_Script and sets scroll_value to 0, which selects item 1.
	/// The grid's own position is not reset here; it eases back only while a move flag is set.
	/// </summary>
	public void ok()
	{
		MenuPage_Script.market_pressed = false;
		scroll_value = 0;
	}
}
