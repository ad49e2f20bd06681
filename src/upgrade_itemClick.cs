/*
 * Market button handlers for upgrades: each records its own button's position in the market list
 * and raises a static flag for other code to act on.
 */
using UnityEngine;

public class upgrade_itemClick : MonoBehaviour {

	public Load_market_items load_marketItem;
	public static int upgrade_index;
	public static bool upgradeItem_clicked;
	public static int upgrade_BuyIndex;
	public static int Upgrade_EquipIndex;

	public static bool upgradeBuy_clicked ;
	public static bool upgradeEqip_Clicked ;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}






	public void Upgrade_buyClicked()
	{
		// IndexOf returns -1 if this button is not in Market_buyButs.
		upgrade_BuyIndex=load_marketItem.Market_buyButs.IndexOf(this.gameObject);
		upgradeBuy_clicked=true;
	}

	public void Upgrade_EquipClicked()
	{
		Upgrade_EquipIndex= load_marketItem.Market_EquipButs.IndexOf(this.gameObject);
		upgradeEqip_Clicked=true;
	}
}
