/*
 * Keeps static flags for the purchase or rewarded video most recently requested, plus static
 * methods that make each request. Awake clears the gold flags, keeps the object across scene loads
 * and initializes the billing manager that the purchase calls use. Each Buy_ method passes a
 * product id to purchase and then sets its own flag. NullFlags resets all nine flags.
 */
using UnityEngine;

public class Zombie_GamePlay : MonoBehaviour
{
    public static bool IsBuyStackOfGold;
    public static bool Is_BuyBagOfGold;
    public static bool Is_BuyGoldChest;
    public static bool Is_NoAds;
    public static bool Is_UnlockAllLvls;
    public static bool Is_WatchingVideo;
    public static bool Is_BossLevel_10Unlocked;
    public static bool Is_BossLevel_20Unlocked;
    public static bool Is_BossLevel_30Unlocked;

    void Awake()
    {
        IsBuyStackOfGold = false;
        Is_BuyBagOfGold = false;
        Is_BuyGoldChest = false;
        // Because the object survives scene changes, this Awake runs only for this instance. The
        // gold flags are therefore cleared once, at creation.
        DontDestroyOnLoad(this);

        ZombieLittle_GameBillingManager.init();
    }


    void FixedUpdate()
    {
        if (GameDataExample.IsBoostPurchased)
        {
        }

        if (ZombieLittle_GameBillingManager.isInited)
        {
        }
    }


    public static void Buy_StackOfGold()
    {
        
        ZombieLittle_GameBillingManager.purchase ("stack_of_gold");
        // The three gold methods set their flags so that only one is true, naming the gold pack
        // requested last.
        IsBuyStackOfGold = true;
        Is_BuyBagOfGold = false;
        Is_BuyGoldChest = false;
        Debug.Log ("Buy_StackOfGold");
    }

    public static void Buy_BagOfGold()
    {
        
        ZombieLittle_GameBillingManager.purchase ("bag_of_gold");
        IsBuyStackOfGold = false;
        Is_BuyBagOfGold = true;
        Is_BuyGoldChest = false;

        Debug.Log ("Buy_BagOfGold");
    }

    public static void Buy_GoldChest()
    {
        
        ZombieLittle_GameBillingManager.purchase ("gold_chest");
        IsBuyStackOfGold = false;
        Is_BuyBagOfGold = false;
        Is_BuyGoldChest = true;
        Debug.Log ("Buy_GoldChest");
    }

    public static void Buy_NoAds()
    {
        
        ZombieLittle_GameBillingManager.purchase ("remove_ads");
        Is_NoAds = true;

        Debug.Log ("Remove_Ads");
    }

    public static void Buy_UnlockAllLvls()
    {
        
        ZombieLittle_GameBillingManager.purchase ("unlock_all_levels");
        Is_UnlockAllLvls = true;

        Debug.Log ("Unlock_All_Levels");
    }

    public static void Watchvideo_FreeCoins()
    {
        print ("Zombie_GamePlay_Watchvideo_FreeCoins()");

        androidads_obnoTec.ShowRewardedVideo ();

        // No method here clears this flag except NullFlags.
        Is_WatchingVideo = true;

        Debug.Log ("WatchVideo_FreeCoins");
    }

    public static void Buy_BossLevel_10()
    {
        
        ZombieLittle_GameBillingManager.purchase ("unlock_level_10");
        Is_BossLevel_10Unlocked = true;

        Debug.Log ("Boss Level_10 UnloCked");
    }

    public static void Buy_BossLevel_20()
    {
        
        ZombieLittle_GameBillingManager.purchase ("unlock_level_20");
        Is_BossLevel_20Unlocked = true;

        Debug.Log ("Boss Level_20 UnloCked");
    }

    public static void Buy_BossLevel_30()
    {
        
        ZombieLittle_GameBillingManager.purchase ("unlock_level_30");
        Is_BossLevel_30Unlocked = true;

        Debug.Log ("Boss Level_30 UnloCked");
    }

    /// <summary>
    /// NullFlags also clears the no-ads, unlock-all and boss-level flags, so after it runs no flag
    /// reflects an earlier request.
    /// </summary>
    public static void NullFlags()
    {
        IsBuyStackOfGold = false;
        Is_BuyBagOfGold = false;
        Is_BuyGoldChest = false;
        Is_UnlockAllLvls = false;
        Is_NoAds = false;
        Is_WatchingVideo = false;

        Is_BossLevel_10Unlocked = false;
        Is_BossLevel_20Unlocked = false;
        Is_BossLevel_30Unlocked = false;
    }

    /// <summary>
    /// Unlike the other methods, Boost is an instance method, so it needs a reference to this
    /// component. It requests "coins_bonus" without setting any flag.
    /// </summary>
    public void Boost()
    {
        ZombieLittle_GameBillingManager.purchase ("coins_bonus");
    }

}
