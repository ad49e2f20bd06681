/*
 * Runs the upgrade and coin market page of the menu, keeping its state in PlayerPrefs and in
 * static flags set by other scripts and by the button methods below. Update polls those flags
 * every frame. While market_inMenu is true it refreshes the coin label, the scroll arrows and each
 * item's equip sprite, sets the price for upgrade_itemClick.upgrade_BuyIndex and carries out a
 * pending Buy. It also swaps the tab buttons. Ten item slots are used: slots 0 to 4 are stored
 * under "upgrade_Equip" keys and slots 5 to 9 under "upgrade_Costoom_Equip" keys.
 */
using UnityEngine;

public class market_page_script : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened instance.
    /// </summary>
    public static market_page_script Instance;
	public GameObject Market_page_inMenu;
	public GameObject upgrade_butt_on;
	public GameObject upgrade_butt_off;
	public GameObject market_butt_on;
	public GameObject market_butt_off;
	public GameObject upgrade_panel;
	
	public GameObject ZombieAnimationPlayer;
	public GameObject Dulleffect;
	public GameObject LeftButt;
	public GameObject RightButt;
	public GameObject BoxColliderForMultiTouch;
	 
	/// <summary>
	/// Static, so all instances and other scripts share these flags; Update reads them every frame.
	/// </summary>
	public static bool market_inMenu;
	public static bool market_pressed;
	public static bool Upgrade_pressed;
    public static bool isFbShare_FreeCoinsClicked;

    /// <summary>
    /// Set by Buy, then handled and cleared by the next Update.
    /// </summary>
    bool buy_pressed;
	public UILabel Total_Coins_lable;
	
	/// <summary>
	/// Price of the selected upgrade, rewritten each frame only while market_inMenu is true; an
	/// index outside 0 to 9 keeps the previous value.
	/// </summary>
	int deduct_coins;
	/// <summary>
	/// Local x of upgrade_panel, read in Update while the market is open; M_Left and M_Right use it
	/// to pick the next snap point.
	/// </summary>
	float market_Xposition;
	float Market_MoveValue;
    /// <summary>
    /// Cleared in Start so that the first LateUpdate refreshes the item views once.
    /// </summary>
    bool OneTimeAtStart;
    public Animator MarketPageAnim, TotCoinInMarketAnim, BackButInMarketAnim;

	public Load_market_items load_marketItemForSticker;

    private void Awake()
    {
        Instance = this;
    }
	// Use this for initialization
	void Start () {
        OneTimeAtStart = false;
		Upgrade_pressed = true;
        BoxColliderForMultiTouch = GameObject.Find("ColliderEnabledForMultiTouch");
	}

    private void LateUpdate()
    {
       
            
        // LateUpdate runs after every Update of the frame; this flag limits the refresh to the
        // first one.
        if (OneTimeAtStart == false)
        {
            upgrade_unlock();
            EquipUpgrades();
            OneTimeAtStart = true;
        }
        
    }

   

	// Update is called once per frame
	void Update () {
        
		if(market_inMenu == true)
		{
            Total_Coins_lable.text = "" + PlayerPrefs.GetInt("AllCoins");

			ZombieAnimationPlayer.SetActive(true);

            market_Xposition = upgrade_panel.transform.localPosition.x;

            // The panel snaps between x 247, -88, -423 and -758. Below -700 it is at the -758 end,
            // so Left hides; above -50 it is at 247, so Right hides.
            if (market_Xposition < -700f)
            {
                LeftButt.SetActive(false);
            }
            else
            {
                LeftButt.SetActive(true);
            }
            if (market_Xposition > -50f)
            {
                RightButt.SetActive(false);
            }
            else
            {
                RightButt.SetActive(true);
            }

			// Price table by upgrade index; for example, index 5 costs 10000 coins.
			switch (upgrade_itemClick.upgrade_BuyIndex) {
			case 0:
				deduct_coins = 5000;
				break;
			case 1:
				deduct_coins = 7000;
				break;
			case 2:
				deduct_coins = 3000;
				break;
			case 3:
				deduct_coins = 7000;
				break;
			case 4:
				deduct_coins = 7000;
				break;
			case 5:
				deduct_coins = 10000;
				break;
			case 6:
				deduct_coins = 15000;
				break;
			case 7:
				deduct_coins = 15000;
				break;
			case 8:
				deduct_coins = 10000;
				break;
			case 9:
				deduct_coins = 20000;
				break;
			}
			
			// The fourth child of each item shows EQUIP or UNEQUIP from its group's pref; a value
			// of 0 or a missing key means not equipped.
			for (int i = 0; i <= 9; i++) {
				
				 if(i <= 4){
					if (PlayerPrefs.GetInt("upgrade_Equip" + i) == 0){
						
						load_marketItemForSticker.market_listItms[i].transform.GetChild (3).gameObject.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
						
				   } else {
					
						load_marketItemForSticker.market_listItms[i].transform.GetChild(3).gameObject.GetComponent<UISprite> ().spriteName = "UNEQUIP-NORMAL";
					
				         }
				   }
				if (i >= 5) {
					if (PlayerPrefs.GetInt ("upgrade_Costoom_Equip" + i) == 0) {
					
						load_marketItemForSticker.market_listItms[i].transform.GetChild (3).gameObject.GetComponent<UISprite> ().spriteName = "EQUIP-NORMAL";
						
					} else {
					
						load_marketItemForSticker.market_listItms[i].transform.GetChild (3).gameObject.GetComponent<UISprite> ().spriteName = "UNEQUIP-NORMAL";
					}
				}
				
				
			}//End of For

		MarketPageAnim.SetBool("MarketPageMove", true);
		TotCoinInMarketAnim.SetBool("TotCoinInMarketAnim", true);
		BackButInMarketAnim.SetBool("BackInMarketAnim", true);
		
			
		}
		else{
			// Outside the market the upgrade list springs back to its first page at x 247.
			SpringPanel.Begin(upgrade_panel, new Vector3(247f, -260f, 0f), 5F);
		}
		
		// If both tab flags are true, the market branch below runs later in the same frame and its
		// settings win.
		if(Upgrade_pressed == true)
		{
			
			upgrade_butt_on.SetActive(true);
			market_butt_off.SetActive(true);
			upgrade_butt_off.SetActive(false);
			market_butt_on.SetActive(false);

		}
		if(market_pressed == true)
		{
			upgrade_butt_on.SetActive(false);
			market_butt_off.SetActive(false);
			upgrade_butt_off.SetActive(true);
			market_butt_on.SetActive(true);

		}
		else{
			// When the market tab is not selected, its list is reset to x 0.
			SwipMarket.MoveValue = 0F;
			SpringPanel.Begin(market_butt_on.transform.GetChild(0).GetChild(0).gameObject, new Vector3(SwipMarket.MoveValue, -265f, 0f), 5F);
		}
		
		if(buy_pressed == true){
		
			// A purchase needs enough coins and an item not yet bought: with 12000 coins and index
			// 5 (price 10000), 2000 remain and the item is marked purchased and unlocked.
			if(PlayerPrefs.GetInt("AllCoins") >= deduct_coins && PlayerPrefs.GetInt("Upgrade_purchased" + upgrade_itemClick.upgrade_BuyIndex) == 0){
				
				PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") - (deduct_coins));
				PlayerPrefs.SetInt("Upgrade_purchased" + upgrade_itemClick.upgrade_BuyIndex, 1);
				PlayerPrefs.SetInt("Upgrade_unlocked" + upgrade_itemClick.upgrade_BuyIndex, 1);
				
				
					buy_pressed = false;
				
				
				
			}
			else if(PlayerPrefs.GetInt("Upgrade_purchased" + upgrade_itemClick.upgrade_BuyIndex) == 0 ){
				
				// Not enough coins for an unbought item switches to the coin market tab.
				market_pressed = true;
				Upgrade_pressed = false;
			     buy_pressed = false;
				upgrade_itemClick.upgradeBuy_clicked = false;
				
			}
			// Saves upgrade data and refreshes the item views after every attempt, whether it
			// succeeded or not; a press on an item already bought ends here too.
			CloudSave.Instance.EncryptUpgradeData();
			upgrade_unlock();
			buy_pressed = false;
		}
		
	}
	
	/// <summary>
	/// Leaves the market: clears the market flags, restores the upgrade tab as the default and
	/// plays the page animations back.
	/// </summary>
	public void Back()
	{
		market_inMenu = false;
		market_pressed = false;
		Upgrade_pressed = true;
		MenuPage_Script.BackToHome = 0;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
		MarketPageAnim.SetBool("MarketPageMove", false);
		TotCoinInMarketAnim.SetBool("TotCoinInMarketAnim", false);
		BackButInMarketAnim.SetBool("BackInMarketAnim", false);
	}
	
	public void Upgrade()
	{
		Upgrade_pressed = true;
		market_pressed = false;
	}
	
	public void Market()
	{
		market_pressed = true;
		Upgrade_pressed = false;
		
	}
	
	/// <summary>
	/// Closes the item popup by clearing upgrade_itemClick.upgradeItem_clicked, and sets
	/// MenuPage_Script.BackToHome to 3.
	/// </summary>
	public void cancel()
	{
		upgrade_itemClick.upgradeItem_clicked = false;
        MenuPage_Script.BackToHome = 3;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}
	
	/// <summary>
	/// Only flags the purchase; the coin check and the deduction happen in the next Update.
	/// </summary>
	public void Buy()
	{
		buy_pressed = true;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
		
	}
	
	public void Equip()
	{
		Equip_toggle();
       BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}
	

	/// <summary>
	/// Toggles the slot at upgrade_itemClick.Upgrade_EquipIndex. Equipping any of slots 0 to 4
	/// turns slot 9 off. In slots 5 to 9, every other equipped slot is turned off, and if slot 9
	/// ends up on, slots 1 to 4 are turned off. Achievements are checked on some changes, and the
	/// views are refreshed at the end.
	/// </summary>
	public void Equip_toggle(){
		
		
        if (upgrade_itemClick.Upgrade_EquipIndex <= 4) { 
            if (PlayerPrefs.GetInt("upgrade_Equip" + upgrade_itemClick.Upgrade_EquipIndex) == 0)
            {
                PlayerPrefs.SetInt("upgrade_Equip" + upgrade_itemClick.Upgrade_EquipIndex, 1);
                PlayerPrefs.SetInt("upgrade_Costoom_Equip9", 0);
				AchievementsScript.Instance.AllAchivCall();
            }
            else
            {
                PlayerPrefs.SetInt("upgrade_Equip" + upgrade_itemClick.Upgrade_EquipIndex, 0);
            }
            // Slot 0 is exempt: choosing it turns off nothing else, and choosing one of slots 1 to
            // 4 leaves slot 0 as it is.
            if (upgrade_itemClick.Upgrade_EquipIndex != 0)
            {
                for (int j = 1; j <= 4; j++)
                {
                    if (PlayerPrefs.GetInt("upgrade_Equip" + j) == 1 && upgrade_itemClick.Upgrade_EquipIndex != j)
                    {
                        PlayerPrefs.SetInt("upgrade_Equip" + j, 0);
                    }
                }
            }
	}
	  if(upgrade_itemClick.Upgrade_EquipIndex >= 5)	{	
	if(PlayerPrefs.GetInt("upgrade_Costoom_Equip" + upgrade_itemClick.Upgrade_EquipIndex) == 0){
			
		
			PlayerPrefs.SetInt("upgrade_Costoom_Equip" + upgrade_itemClick.Upgrade_EquipIndex, 1);
			
		}else{
			
			PlayerPrefs.SetInt ("upgrade_Costoom_Equip" + upgrade_itemClick.Upgrade_EquipIndex, 0);
		}
			
			for(int i = 5; i<= 9; i++){
				
				if(PlayerPrefs.GetInt ("upgrade_Costoom_Equip" + i) == 1 && upgrade_itemClick.Upgrade_EquipIndex != i){
					
					PlayerPrefs.SetInt ("upgrade_Costoom_Equip" + i, 0);
				}
			}
			
			//ACHIEVEMENTS
			if (PlayerPrefs.GetInt("upgrade_Costoom_Equip6") == 1 && PlayerPrefs.GetInt("Achievment13") == 0)
			{
				AchievementsScript.Instance.AllAchivCall();
				Debug.Log("Purchased");
			}
	  	}
		
		if (PlayerPrefs.GetInt("upgrade_Costoom_Equip9") == 1)
		{
			PlayerPrefs.SetInt("upgrade_Equip1", 0);
			PlayerPrefs.SetInt("upgrade_Equip2", 0);
			PlayerPrefs.SetInt("upgrade_Equip3", 0);
			PlayerPrefs.SetInt("upgrade_Equip4", 0);
		}

        if (PlayerPrefs.GetInt("upgrade_Costoom_Equip7") == 1 && PlayerPrefs.GetInt("Achievment17") == 0)
        {
            AchievementsScript.Instance.AllAchivCall();
        }
		
		EquipUpgrades ();
	}
	
	/// <summary>
	/// Picks the next snap point from the current x. The ranges overlap, so x = -70 first gets -88
	/// and then -423, while x = 0 gets only -88. Outside all ranges the previous move value is
	/// reused.
	/// </summary>
	public void M_Left ()
	{
		if(market_Xposition < 250f && market_Xposition > -100f)
		{
			Market_MoveValue = -88f;
		}
		if(market_Xposition < -50f && market_Xposition > -100f)
		{
			Market_MoveValue = -423f;
		}
		if(market_Xposition < -400f && market_Xposition > -500f)
		{
			Market_MoveValue = -758f;
		}
		
		SpringPanel.Begin(upgrade_panel, new Vector3(Market_MoveValue, -260f, 0f), 5f);
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}
	
	
	/// <summary>
	/// Reverse of M_Left: -758 moves to -423, -423 to -88 and -88 to 247, with x tested against a
	/// range around each point.
	/// </summary>
	public void M_Right()
	{
		
		if(market_Xposition < -700f && market_Xposition > -800f)
		{
			Market_MoveValue = -423f;
		}
		if(market_Xposition < -400f && market_Xposition > -500f)
		{
			Market_MoveValue = -88f;
		}
		if(market_Xposition < -50f && market_Xposition > -100f)
		{
			Market_MoveValue = 247f;
		}
		SpringPanel.Begin(upgrade_panel, new Vector3(Market_MoveValue, -260f, 0f), 5f);
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}
	
	
	/// <summary>
	/// Applies a purchase string in which each character's position is the item index: '0' shows
	/// the unbought view and any other character the bought one. The pref string is rewritten with
	/// 0 and 1 only, so "1021" is stored as "1011". The string must not be longer than
	/// market_listItms.
	/// </summary>
	public void UpgradesUnlock(string UpgradeStr)
	{
		char[] charValues;
		string tempString = string.Empty;
		charValues = UpgradeStr.ToCharArray();
		
		for(int charVal = 0; charVal < charValues.Length; charVal++)
		{
			
			
			if(charValues[charVal].ToString() == "0")
			{
				load_marketItemForSticker.market_listItms[charVal].transform.GetChild(0).gameObject.SetActive(true);
				
				load_marketItemForSticker.market_listItms[charVal].transform.GetChild(1).gameObject.SetActive(false);
				
				load_marketItemForSticker.market_listItms[charVal].transform.GetChild(4).gameObject.SetActive(true);
				load_marketItemForSticker.market_listItms[charVal].transform.GetChild(2).gameObject.SetActive(true);
				load_marketItemForSticker.market_listItms[charVal].transform.GetChild(3).gameObject.SetActive(false);
				PlayerPrefs.SetInt("Upgrade_purchased" + charVal, 0);
				tempString += "0";
				
			}
			else
			{
				load_marketItemForSticker.market_listItms[charVal].transform.GetChild(0).gameObject.SetActive(false);
				
				load_marketItemForSticker.market_listItms[charVal].transform.GetChild(4).gameObject.SetActive(false);
				load_marketItemForSticker.market_listItms[charVal].transform.GetChild(2).gameObject.SetActive(false);
				load_marketItemForSticker.market_listItms[charVal].transform.GetChild(3).gameObject.SetActive(true);
				
				PlayerPrefs.SetInt("Upgrade_purchased" + charVal, 1);
				tempString += "1";
				
			}
			
		}
		PlayerPrefs.SetString("Upgrade_Purchase_Status", tempString);
	}
	
	
	/// <summary>
	/// Rebuilds the item views for items 0 to 9 from the Upgrade_purchased prefs and stores the
	/// result; for example, items 0 and 3 bought give "1001000000".
	/// </summary>
	public void upgrade_unlock()
	{
        string tempString = string.Empty;
		for(int i=0; i<10;i++ )
		{
			if(PlayerPrefs.GetInt("Upgrade_purchased" + i)== 1)
			{
				// Bought items leave child 1 untouched; EquipUpgrades sets it from the equip
				// prefs.
				load_marketItemForSticker.market_listItms[i].transform.GetChild (0).gameObject.SetActive (false);
				load_marketItemForSticker.market_listItms[i].transform.GetChild (4).gameObject.SetActive (false);
				load_marketItemForSticker.market_listItms[i].transform.GetChild (2).gameObject.SetActive (false);
				load_marketItemForSticker.market_listItms[i].transform.GetChild (3).gameObject.SetActive (true);
                tempString += "1";
				
			}
			else 
			{ 
				load_marketItemForSticker.market_listItms[i].transform.GetChild (0).gameObject.SetActive (true);
				
				load_marketItemForSticker.market_listItms[i].transform.GetChild (1).gameObject.SetActive (false);

				load_marketItemForSticker.market_listItms[i].transform.GetChild (4).gameObject.SetActive (true);
				load_marketItemForSticker.market_listItms[i].transform.GetChild (2).gameObject.SetActive (true);
				load_marketItemForSticker.market_listItms[i].transform.GetChild (3).gameObject.SetActive (false);
                tempString += "0";
				
			}
		}
        PlayerPrefs.SetString("Upgrade_Purchase_Status", tempString);
	}
	
	/// <summary>
	/// Shows child 1 of each item when its equip pref is 1, reading upgrade_Equip for slots 0 to 4
	/// and upgrade_Costoom_Equip for slots 5 to 9.
	/// </summary>
	public void EquipUpgrades ()
	{
		for (int i = 0; i < 10; i++) {
			if(i <= 4){
				if (PlayerPrefs.GetInt ("upgrade_Equip" + i) == 1) {
                    load_marketItemForSticker.market_listItms[i].transform.GetChild (1).gameObject.SetActive (true);
				} else {
                    load_marketItemForSticker.market_listItms[i].transform.GetChild (1).gameObject.SetActive (false);
				}
			}
			if(i >= 5){
				if (PlayerPrefs.GetInt ("upgrade_Costoom_Equip" + i) == 1) {
                    load_marketItemForSticker.market_listItms[i].transform.GetChild (1).gameObject.SetActive (true);
				} else {
                    load_marketItemForSticker.market_listItms[i].transform.GetChild (1).gameObject.SetActive (false);
				}
			}
		}
	}
	
	public void Video()
	{
		androidads_obnoTec.ShowRewardedVideo();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
		
	}

    /// <summary>
    /// Sets isFbShare_FreeCoinsClicked first, then shares if already logged in to Facebook, or
    /// starts a login otherwise.
    /// </summary>
    public void FBShare_FreeGold()
    {
        isFbShare_FreeCoinsClicked = true;
        if (FB.IsLoggedIn)
        {
            Zombie_FacebookShare.instance.ShareOnFacebook();
        }
        else
        {
            Zombie_FacebookShare.instance.ConnectToFacebook();
        }
    }
}
