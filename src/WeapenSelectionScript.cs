/*
 * Runs a four-weapon market whose state lives in PlayerPrefs: AllCoins, weapen_purchasedN and
 * Weapen_EquipN. Start marks weapon 0 as owned on first run and redraws the item cards. While the
 * market is open, Update refreshes the coin label, the scroll arrows, the price of the selected
 * weapon and the panel animations. When Buy_pressed is set, Update then either deducts the price
 * or opens the direct-buy popup. UI handlers set the flags and read the indexes that
 * WeapenItemClick stores. Each card shows its state by toggling children 0 to 4, where 3 is the
 * equip button and 4 the lock.
 */
using UnityEngine;

public class WeapenSelectionScript : MonoBehaviour {
    public static WeapenSelectionScript Instance;

    public GameObject weapenSElection;
    public GameObject weapens_panel;
    public GameObject leftButt;
    public GameObject rightButt;
    public GameObject ZombieAnimationPlayer;
    public GameObject BuyDurectPopObj;
    public GameObject BoxColliderForMultiTouch;
    /// <summary>
    /// Static flag that gates the market refresh in Update; Back clears it.
    /// </summary>
    public static bool WeapenMarket_pressed;
    public static bool DirectBuy;
    public UILabel TotalCoins_lable;
    public Animator[] wpnPopup_animation;

    /// <summary>
    /// Set by Buy and processed by the next Update.
    /// </summary>
    public bool Buy_pressed;
    public bool equipe_pressed;
    /// <summary>
    /// Price chosen by the switch in Update, and only while the market is open; otherwise it keeps
    /// the last value.
    /// </summary>
    int deduct_coins;
    int NoCoinNotify_Time;
    /// <summary>
    /// Panel x position sampled in Update while the market is open; Left and Right use it to pick
    /// the next snap target.
    /// </summary>
    float weapon_Xposition;
    /// <summary>
    /// Snap target for the panel; 236 is the first-page position that Back and Right return to.
    /// </summary>
    float move_value;
    public LoadWeapenItems loadweapenStrickers;
    private string Weapon_Purchase_Status;
    public GameObject OneTimeBlurForEquip;
    public GameObject OneTimeBlurForBack;

    public GameObject DullEffectOnWeapons;
    public GameObject NoCoinsNotification_Obj;
    public static WeapenSelectionScript instance;

    public Animator WeaponPageAnim;
    public Animator TotCoinInWeaponAnim;
    public Animator BackButtInWeaponAnim;
    void Awake()
    {
        // Both static names point at the same single object.
        Instance = this;
        instance=this;
        print("Awake__");
    }

    // Use this for initialization
    void Start () {
        print("Start__");
        BoxColliderForMultiTouch = GameObject.Find("ColliderEnabledForMultiTouch");
        move_value = 236f;
        // A value of 0 means this is the first run, so weapon 0 is recorded as owned from then on.
        if (PlayerPrefs.GetInt("DefoultGunSetup") == 0)
        {
            PlayerPrefs.SetInt("weapen_purchased0", 1);
            PlayerPrefs.SetInt("SWeapen_unlocked0", 1);

            PlayerPrefs.SetInt("DefoultGunSetup", 1);
        }
        // Order matters: EquipWeapons runs second and overrides the cards of equipped weapons
        // drawn by unlock_Weapons.
        unlock_Weapons();
        EquipWeapons();
        
        if(PlayerPrefs.GetInt("FirstTimeVisitWeapon") == 0 && Application.loadedLevelName=="MenuPage")
        {
            OneTimeBlurForEquip.SetActive(true);
            // Raises the first equip button to depth 27 so it draws above the one-time blur.
            loadweapenStrickers.LoadWeapen_EquipButt[0].gameObject.GetComponent<UIPanel>().depth = 27;
        }
    }

    // Update is called once per frame
    void Update () {
        if (Input.GetKey(KeyCode.A))
        {
            EquipWeapons();
        }

        if (WeapenMarket_pressed)
        {
            TotalCoins_lable.text = "" + PlayerPrefs.GetInt("AllCoins");
            ZombieAnimationPlayer.SetActive(true);
            weapon_Xposition = weapens_panel.transform.localPosition.x;
            // Above -100 is the first page, so the right arrow hides; below -1600 is the last
            // page, so the left arrow hides. At 236 only left shows, and at -2013 only right
            // shows.
            if (weapon_Xposition > -100)
            {
                rightButt.SetActive(false);
            }
            else
            {
                rightButt.SetActive(true);
            }
            if (weapon_Xposition < -1600)
            {
                leftButt.SetActive(false);
            }
            else
            {
                leftButt.SetActive(true);
            }
            // Price table: weapon 0 is free, 1 costs 27000, 2 costs 35000 and 3 costs 40000. Any
            // other index, such as -1, keeps the previous price.
            switch (WeapenItemClick.weapen_BuyIndex)
            {
                case 0:
                    deduct_coins = 0;
                    break;
                case 3:
                    deduct_coins = 40000;
                    break;
                case 1:
                    deduct_coins = 27000;
                    break;
                case 2:
                    deduct_coins = 35000;
                    break;
            }

            // The menu scene always plays the page-in animations; in gameplay they play only while
            // marketpage_game is false.
            if (Application.loadedLevelName == "MenuPage")
            {
                
                WeaponPageAnim.SetBool("WaaponMoveAnim", true);
                TotCoinInWeaponAnim.SetBool("TotCoinInWeaponAnim", true);
                BackButtInWeaponAnim.SetBool("backInWeaponANim", true);
            }
            else if (!gamePlayGui_Script.marketpage_game)
            {
                WeaponPageAnim.SetBool("WaaponMoveAnim", true);
                TotCoinInWeaponAnim.SetBool("TotCoinInWeaponAnim", true);
                BackButtInWeaponAnim.SetBool("backInWeaponANim", true);
            }
            else
            {
                WeaponPageAnim.SetBool("WaaponMoveAnim", false);
                TotCoinInWeaponAnim.SetBool("TotCoinInWeaponAnim", false);
                BackButtInWeaponAnim.SetBool("backInWeaponANim", false);
            }
           
            if (Buy_CoinExternalScript.DirectBuy)
            {
                DullEffectOnWeapons.SetActive(true);
            }
            else
            {
                DullEffectOnWeapons.SetActive(false);
            }
       

        }
        if (Buy_pressed)
        {
            // Needs enough coins and the weapon not yet owned. For example, buying weapon 1 with
            // 30000 coins leaves 3000, while weapon 2 at 35000 falls through to the popup branch.
            if (PlayerPrefs.GetInt("AllCoins") >= deduct_coins && PlayerPrefs.GetInt("weapen_purchased" + WeapenItemClick.weapen_BuyIndex) == 0)
            {
                PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") - deduct_coins);
                print("WeapenItemClick.weapen_BuyIndex_" + WeapenItemClick.weapen_BuyIndex);
                PlayerPrefs.SetInt("weapen_purchased" + WeapenItemClick.weapen_BuyIndex, 1);
                PlayerPrefs.SetInt("Weapen_unlocked" + WeapenItemClick.weapen_BuyIndex, 1);
                // Either achievement check can call AllAchivCall, and both can fire on the same
                // purchase.
                if (PlayerPrefs.GetInt("weapen_purchased3") == 1 && PlayerPrefs.GetInt("Achievment19") == 0)
                {
                    AchievementsScript.Instance.AllAchivCall();
                }
                if (PlayerPrefs.GetInt("weapen_purchased0") == 1 &&
				    PlayerPrefs.GetInt("weapen_purchased1") == 1 && 
				    PlayerPrefs.GetInt("weapen_purchased2") == 1 && 
				    PlayerPrefs.GetInt("weapen_purchased3") == 1 && 
				    PlayerPrefs.GetInt("Achievment30") == 0)
                {
                    AchievementsScript.Instance.AllAchivCall();
                    Debug.Log("ARenel unlocked");
                }
                Buy_pressed = false;
                DullEffectOnWeapons.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("weapen_purchased" + WeapenItemClick.weapen_BuyIndex) == 0)
            {
                BuyDurectPopObj.SetActive(true);
                Buy_CoinExternalScript.DirectBuy = true;
                Buy_CoinExternalScript.buyWeapen = true;
                MenuPage_Script.BackToHome = 6;
                Buy_pressed = false;

            }

            // Saves the weapon data and redraws the cards after either branch.
            CloudSave.Instance.EncryptWeaponData();

            unlock_Weapons();
        }
        
    }

    /// <summary>
    /// Closes the market, clears the page animations, sets the back target to 1 and springs the
    /// panel back to the first page at x 236.
    /// </summary>
    public void Back()
    {
        WeapenMarket_pressed = false;
        MenuPage_Script.BackToHome = 1;   //ADDD FOr back button  back to home
        gamePlayGui_Script.IsMarket = false;
        if (Application.loadedLevelName == "MenuPage")
        {
            OneTimeBlurForBack.SetActive(false);
            PlayerPrefs.SetInt("FirstTimeVisitBack", 1);
        }

        WeaponPageAnim.SetBool("WaaponMoveAnim", false);
        TotCoinInWeaponAnim.SetBool("TotCoinInWeaponAnim", false);
        BackButtInWeaponAnim.SetBool("backInWeaponANim", false);
        SpringPanel.Begin(weapens_panel, new Vector3(236f, -50f, 0f), 5f);
    }

    /// <summary>
    /// Only raises the flag; the purchase happens in the next Update, using the stored buy index
    /// and the price chosen while the market is open.
    /// </summary>
    public void Buy()
    {
        Buy_pressed = true;
        gamePlayGui_Script.BackToPopUp = 3;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }

    public void Equip()
    {
        Equip_toggle();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
   
    }

    /// <summary>
    /// Flips the equip flag of the selected weapon, then clears every other one, so at most one of
    /// weapons 0 to 3 stays equipped. With weapon 1 equipped, tapping 2 leaves only 2; tapping 2
    /// again leaves none.
    /// </summary>
    public void Equip_toggle()
    {
        if (Application.loadedLevelName == "MenuPage")
        {
            OneTimeBlurForEquip.SetActive(false);
            PlayerPrefs.SetInt("FirstTimeVisitWeapon",1);
        }
        if (PlayerPrefs.GetInt("Weapen_Equip" + WeapenItemClick.weapen_EquipIndex) == 0)
        {
            PlayerPrefs.SetInt("Weapen_Equip" + WeapenItemClick.weapen_EquipIndex, 1);
        }
        else
        {
            PlayerPrefs.SetInt("Weapen_Equip" + WeapenItemClick.weapen_EquipIndex, 0);
        }
       
        for (int i = 0; i <= 3; i++)
        {
            if (PlayerPrefs.GetInt("Weapen_Equip" + i) == 1 && WeapenItemClick.weapen_EquipIndex != i)
            {
                PlayerPrefs.SetInt("Weapen_Equip" + i , 0);
            }
        }


        EquipWeapons();


    }

	/// <summary>
	/// The ranges overlap and later tests override earlier ones, so each press moves exactly one
	/// page. From 236 the target is -513. From -513 both of the first two ranges match, and -1263
	/// wins. From -1263 the target becomes -2013, and at -2013 it stays put. Positions outside
	/// every range keep the previous target.
	/// </summary>
	public void Left () {
        if (weapon_Xposition < 250 && weapon_Xposition > -550)
        {
            move_value = -513f;
        }
        if (weapon_Xposition < -500 && weapon_Xposition > -1300)
        {
            if (Application.loadedLevelName == "MenuPage")
            {
                move_value = -1263f;
            }
            else
            {
                move_value = -1263f;
            }
        }
        if (weapon_Xposition < -1200 && weapon_Xposition > -2100)
        {
            if (Application.loadedLevelName == "MenuPage")
            {
                move_value = -2013f;
            }
            else 
            {
                move_value = -2013f;
            }
        }
        SpringPanel.Begin(weapens_panel, new Vector3(move_value, -50f, 0f), 5f);
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Steps back one page: -2013 to -1263, -1263 to -513, and -513 to 236, because -513 fails the
	/// middle range's upper bound and only the last test matches.
	/// </summary>
	public void Right () {
        if (weapon_Xposition > -2100 && weapon_Xposition < -1300)
        {
            if (Application.loadedLevelName == "MenuPage")
            {
                move_value = -1263f;
            }
            else
            {
                move_value = -1263f;
            }
        }
        if (weapon_Xposition > -1350 && weapon_Xposition < -550)
        {
            move_value = -513f;
        }
        if (weapon_Xposition > -550)
        {
            move_value = 236f;
        }
        SpringPanel.Begin(weapens_panel, new Vector3(move_value, -50f, 0f), 5f);
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}

    /// <summary>
    /// Character i drives card i. A '1' draws the card as not purchased and stores weapen_purchased
    /// i as 0; any other character marks it purchased. The saved string therefore holds the
    /// opposite digits, so input "1000" is stored as "0111". The string must not be longer than
    /// LoadWeapen_Items.
    /// </summary>
    public void WeaponsUnlock(string WeaponStr)
    {
        char[] characterList;
        string Weaponlist1 = "";
        characterList = WeaponStr.ToCharArray();
        for (int i = 0; i < characterList.Length; i++)
        {
            if (characterList[i].ToString() == "1")
            {
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(0).gameObject.SetActive(true);
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(1).gameObject.SetActive(false);
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(2).gameObject.SetActive(true);
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(3).gameObject.SetActive(false);//equip

                PlayerPrefs.SetInt("weapen_purchased" + i, 0);
                Weaponlist1 = Weaponlist1 + 0;
            }
            else
            {
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(0).gameObject.SetActive(false);
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(1).gameObject.SetActive(false);
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(2).gameObject.SetActive(false);
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(4).gameObject.SetActive(false);//lock

                if (PlayerPrefs.GetInt("Weapen_Equip" + i) == 0)
                {
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(3).gameObject.SetActive(true);//equip
                }
                else
                {
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(3).gameObject.SetActive(false);//equip
                }
                PlayerPrefs.SetInt("weapen_purchased" + i, 1);
                Weaponlist1 = Weaponlist1 + 1;
            }
            
        }
        PlayerPrefs.SetString("Weapon_Purchase_Status", Weaponlist1);
    }

    /// <summary>
    /// Redraws all four cards from weapen_purchasedN. An owned card shows child 3 when the weapon
    /// is not equipped and child 1 when it is. The status string records owned as 1, so owning
    /// weapons 0 and 2 gives "1010".
    /// </summary>
    public void unlock_Weapons()
    {
            string Weaponlist = "";
            for (int i = 0; i < 4; i++)
            {
                if (PlayerPrefs.GetInt("weapen_purchased" + i) == 0)
                {
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(0).gameObject.SetActive(true);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(1).gameObject.SetActive(false);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(2).gameObject.SetActive(true);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(3).gameObject.SetActive(false);//equip
                    
                    Weaponlist = Weaponlist + 0;
                }
                else
                {
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(0).gameObject.SetActive(false);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(2).gameObject.SetActive(false);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(4).gameObject.SetActive(false);//lock

                    if (PlayerPrefs.GetInt("Weapen_Equip" + i) == 0)
                    {
                        loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(3).gameObject.SetActive(true);//equip
                        loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(1).gameObject.SetActive(false);
                    }
                    else
                    {
                        loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(3).gameObject.SetActive(false);//equip
                        loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(1).gameObject.SetActive(true);
                    }
                    Weaponlist = Weaponlist + 1;
                }

            }
            PlayerPrefs.SetString("Weapon_Purchase_Status", Weaponlist);
    }

    /// <summary>
    /// The equipped state is checked first, so an equipped card shows child 1 with the EQUIPPED
    /// sprite whatever its purchase flag. The lock, child 4, appears only on cards that are neither
    /// equipped nor purchased.
    /// </summary>
    public void EquipWeapons()
    {
        print("Under EquipWeapons");
        if (Application.loadedLevelName == "MenuPage")
        {
            loadweapenStrickers.LoadWeapen_Items[0].transform.GetChild(3).gameObject.GetComponent<UIPanel>().depth = 27;
        }
        // The back-button blur appears once the equip hint has been used but Back has not yet been
        // pressed; Back sets FirstTimeVisitBack.
        if (PlayerPrefs.GetInt("FirstTimeVisitBack") == 0 && Application.loadedLevelName == "MenuPage" && PlayerPrefs.GetInt("FirstTimeVisitWeapon") == 1)
        {
            OneTimeBlurForBack.SetActive(true);
        } 
        for (int i= 0; i<4;i++){
            if (PlayerPrefs.GetInt("Weapen_Equip" + i) ==1)
            {
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(0).gameObject.SetActive(false);
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(1).gameObject.SetActive(true);
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(3).gameObject.SetActive(false);
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(4).gameObject.SetActive(false); //locked	
                loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(1).gameObject.GetComponent<UISprite>().spriteName="EQUIPPED";
            }
            else
            {
                print("Inside weapen_purchased::"+PlayerPrefs.GetInt("weapen_purchased" + i));
                if( PlayerPrefs.GetInt("weapen_purchased" + i) == 1)
                {
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(0).gameObject.SetActive(false);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(1).gameObject.SetActive(false);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(2).gameObject.SetActive(false);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(3).gameObject.SetActive(true);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(4).gameObject.SetActive(false); //locked	
                }
                else
                {
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(0).gameObject.SetActive(true);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(1).gameObject.SetActive(false);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(2).gameObject.SetActive(true);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(3).gameObject.SetActive(false);
                    loadweapenStrickers.LoadWeapen_Items[i].transform.GetChild(4).gameObject.SetActive(true); //locked	
                }
            }
        }
           
        
    }
}
