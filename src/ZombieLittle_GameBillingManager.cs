using System.Collections.Generic;


using UnityEngine;

public class ZombieLittle_GameBillingManager : MonoBehaviour {

	/// <summary>
	/// Same id as stack_of_gold, so both names refer to one product.
	/// </summary>
	public const string COINS_ITEM = "stack_of_gold";
	public const string stack_of_gold = "stack_of_gold";
	public const string bag_of_gold = "bag_of_gold";
	public const string gold_chest = "gold_chest";
	public const string remove_ads = "remove_ads";
	public const string unlock_all_levels = "unlock_all_levels";
	public const string unlock_level_10 = "unlock_level_10";
	public const string unlock_level_20 = "unlock_level_20";
	public const string unlock_level_30 = "unlock_level_30";

	/// <summary>
	/// COINS_BOOST is registered with the store but is not in purchase_items, so it has no cached
	/// price.
	/// </summary>
	public const string COINS_BOOST = "coins_bonus";
    public static bool isPurchased;

	static Dictionary<string, int> _coins = null;
	static Dictionary<string, int> _coinsBoosts = null;


	static private bool _isInited = false;

	public static  string[] purchase_items = {stack_of_gold, bag_of_gold, gold_chest, remove_ads, unlock_all_levels, unlock_level_10, unlock_level_20, unlock_level_30};

	// billing initialization
	static private bool ListnersAdded = false;
    public static void init() {
		
		// Guards against subscribing the static callbacks twice. A second subscription would run
		// each consume handler twice and grant rewards twice. The flag is set only after every
		// listener is attached.
		if(ListnersAdded) return;
		
		AndroidInAppPurchaseManager.instance.AddProduct(ZombieLittle_GameBillingManager.stack_of_gold);
		AndroidInAppPurchaseManager.instance.AddProduct(COINS_BOOST);

		AndroidInAppPurchaseManager.instance.AddProduct(ZombieLittle_GameBillingManager.stack_of_gold);
		AndroidInAppPurchaseManager.instance.AddProduct(ZombieLittle_GameBillingManager.bag_of_gold);
		AndroidInAppPurchaseManager.instance.AddProduct(ZombieLittle_GameBillingManager.gold_chest);
		AndroidInAppPurchaseManager.instance.AddProduct(ZombieLittle_GameBillingManager.remove_ads);
		AndroidInAppPurchaseManager.instance.AddProduct(ZombieLittle_GameBillingManager.unlock_all_levels);
		AndroidInAppPurchaseManager.instance.AddProduct(ZombieLittle_GameBillingManager.unlock_level_10);
		AndroidInAppPurchaseManager.instance.AddProduct(ZombieLittle_GameBillingManager.unlock_level_20);
		AndroidInAppPurchaseManager.instance.AddProduct(ZombieLittle_GameBillingManager.unlock_level_30);

		// Listen for purchase events
		AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
		
		// Listen for consume events
		AndroidInAppPurchaseManager.ActionProductConsumed  += OnProductConsumed;
		
		
		// Listen for initialization events (should probably be done at a higher level in most case)
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;
		
		
		// Connects to the store 
		AndroidInAppPurchaseManager.Instance.LoadStore();
		
		ListnersAdded = true;


		// The bound 8 must equal purchase_items.Length. Adding a SKU to the array without changing
		// it leaves that price unfetched here.
		for (int i = 0; i < 8; ++i)	{
			GetPricesFor_Inapp(purchase_items[i]);
		}


	}

	/// <summary>
	/// The result arrives asynchronously through OnProductPurchased.
	/// </summary>
	public static void purchase(string SKU){
		AndroidInAppPurchaseManager.Instance.Purchase(SKU);
	}

	public static void consume(string SKU){
		AndroidInAppPurchaseManager.Instance.Consume(SKU);
	}

	/// <summary>
	/// Becomes true only after products are retrieved successfully.
	/// </summary>
	public static bool isInited {
		get {
			return _isInited;
		}
	}
        
	

	/// <summary>
	/// Purchase grants nothing by itself. Each listed SKU is sent to consume, and the reward is
	/// given only when the consume callback reports success. Any other SKU stays unconsumed.
	/// </summary>
	private static void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase) {
		

		switch(purchase.SKU)	{
					case ZombieLittle_GameBillingManager.stack_of_gold:
						consume (stack_of_gold);
						break;
					case ZombieLittle_GameBillingManager.bag_of_gold:
						consume (bag_of_gold);
						break;
					case ZombieLittle_GameBillingManager.gold_chest:
						consume (gold_chest);
						break;
					case ZombieLittle_GameBillingManager.remove_ads:
						consume (remove_ads);
						break;
					case ZombieLittle_GameBillingManager.unlock_all_levels:
						consume (unlock_all_levels);
						break;
					case ZombieLittle_GameBillingManager.unlock_level_10:
						consume (unlock_level_10);
						break;
					case ZombieLittle_GameBillingManager.unlock_level_20:
						consume (unlock_level_20);
						break;
					case ZombieLittle_GameBillingManager.unlock_level_30:
						consume (unlock_level_30);
						break;
				}

    }
        
	/// <summary>
	/// Rewards are granted here, once per successful consume. For example, stack_of_gold adds 30000
	/// coins and gold_chest adds 70000. Zombie_GamePlay.NullFlags runs after every known SKU.
	/// </summary>
	private static void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase) {
		switch(purchase.SKU)	{
					case ZombieLittle_GameBillingManager.stack_of_gold:
						AddCoins(30000);
			Zombie_GamePlay.NullFlags();
						break;
					case ZombieLittle_GameBillingManager.bag_of_gold:
						AddCoins(50000);
			Zombie_GamePlay.NullFlags();
						break;
					case ZombieLittle_GameBillingManager.gold_chest:
						AddCoins(70000);
			Zombie_GamePlay.NullFlags();
						break;
					case ZombieLittle_GameBillingManager.remove_ads:
			Remove_Ads();
			Zombie_GamePlay.NullFlags();
						break;
					case ZombieLittle_GameBillingManager.unlock_all_levels:
			Unlock_AllLvls();
			Zombie_GamePlay.NullFlags();
                        break;
                    case ZombieLittle_GameBillingManager.unlock_level_10:
						UnlockBossLevel(10);
			Zombie_GamePlay.NullFlags();
                        break;
                    case ZombieLittle_GameBillingManager.unlock_level_20:
						UnlockBossLevel(20);
			Zombie_GamePlay.NullFlags();
						break;
					case ZombieLittle_GameBillingManager.unlock_level_30:
						UnlockBossLevel(30);
			Zombie_GamePlay.NullFlags();
						break;
				}
			}

	/// <summary>
	/// The level is written to "levelnumber" and read back before unlocking. Level 30 is the last
	/// one, so reaching it disables the purchase buttons.
	/// </summary>
	public static void UnlockBossLevel (int levelNum)
	{
		PlayerPrefs.SetInt("levelnumber",levelNum);
		levelSelection.Unlocking(PlayerPrefs.GetInt("levelnumber"));
		Local_Notifications.instance.schedule_Notification();

		if(PlayerPrefs.GetInt("levelnumber") == 30)
		{
			levelSelection.instance.DisablePurchaseButs();
		}
	}

	public static void Unlock_AllLvls ()
	{
		// Unlocking all levels is the same as unlocking level 30.
		PlayerPrefs.SetInt("levelnumber",30);
		levelSelection.Unlocking(PlayerPrefs.GetInt("levelnumber"));
		levelSelection.instance.DisablePurchaseButs();

		Local_Notifications.instance.schedule_Notification();
	}

	public static void Remove_Ads ()
	{
		PlayerPrefs.SetInt("Remove_Ads",1);
		levelSelection.instance.DisablePurchaseButs();
	}

	public static void PostMsg_MenuPage ()
	{
		AddCoins(1000);
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when "AllCoins" is missing. Example: 1000 stored plus 30000
	/// gives 31000. The GUI predictions are refreshed only while a gameplay GUI instance exists.
	/// </summary>
	public static void AddCoins(int NoOfCoinsToAdd){
		int AllCoins =0;
		AllCoins	= PlayerPrefs.GetInt("AllCoins");
		PlayerPrefs.SetInt("AllCoins",AllCoins + NoOfCoinsToAdd);

		if (gamePlayGui_Script.instance != null) {
			gamePlayGui_Script.instance.RewardOnePredict();
			gamePlayGui_Script.instance.RewardTwoPredict();
		}
	}

	////////////////	purchase Callbacks
	private static void OnProductPurchased(BillingResult result) {  
		if(result.isSuccess) {
			
			OnProcessingPurchasedProduct(result.purchase);
		} else {
		}
	}
	
	// Callback when a product is consumed. 
	private static void OnProductConsumed(BillingResult result) {

		if(result.isSuccess) {
			
			OnProcessingConsumeProduct(result.purchase);
			
		} else {
		}
	}


	// Callback when connection to the store is established
	// Loads inventory (what is available for purchase and what is already purchased
	// for subscriptions and nonconsumable products)
	// You could do this manually to refresh your available products data
    private static void OnBillingConnected(BillingResult result) {
		
		
		//IMPORTANT!!
		// We do this because the component is static and it presist in the scene, and the event will get more then
		// one listener rasing this callback every time Unity loadsa new scene, to prevent it, we just remove old listener.
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -=  OnBillingConnected;
		
		if(result.isSuccess) {
			// Subscribes only after a successful setup. The handler removes itself when it runs.
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished 	+= OnRetrieveProductsFinised;
			AndroidInAppPurchaseManager.Instance.RetrieveProducDetails();
			
		}
	}

	// Callback when products are finished loading
	private static void OnRetrieveProductsFinised(BillingResult result) {

		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;

		if(result.isSuccess) {
			UpdateStoreData();
			// This stays false if setup or product retrieval fails. Both listeners have already
			// been removed by then, so this path sets it only once.
			_isInited = true;
		} else {
		}
	}

	private static void UpdateStoreData() {
		




		foreach(GoogleProductTemplate p in AndroidInAppPurchaseManager.instance.Inventory.Products) {
			Debug.Log ("Loaded product: " + p.Title);	
		}
		
		// if the user disconnects, the billing wont reconnect, so need to check for already owned items here
		if(AndroidInAppPurchaseManager.instance.Inventory.IsProductPurchased(ZombieLittle_GameBillingManager.stack_of_gold)) {
			consume (stack_of_gold);
		}
		
		// The coins boost is only checked for ownership. It is never consumed, so it stays enabled
		// on every inventory load.
		if(AndroidInAppPurchaseManager.instance.Inventory.IsProductPurchased(ZombieLittle_GameBillingManager.COINS_BOOST)) {
			GameDataExample.EnableCoinsBoost();
		}

		// Prices are fetched again after the inventory loads. They are cached in PlayerPrefs under
		// each product id.
		GetPricesFor_Inapp(ZombieLittle_GameBillingManager.stack_of_gold);
		GetPricesFor_Inapp(ZombieLittle_GameBillingManager.bag_of_gold);
		GetPricesFor_Inapp(ZombieLittle_GameBillingManager.gold_chest);
		GetPricesFor_Inapp(ZombieLittle_GameBillingManager.remove_ads);
		GetPricesFor_Inapp(ZombieLittle_GameBillingManager.unlock_all_levels);
		GetPricesFor_Inapp(ZombieLittle_GameBillingManager.unlock_level_10);
		GetPricesFor_Inapp(ZombieLittle_GameBillingManager.unlock_level_20);
		GetPricesFor_Inapp(ZombieLittle_GameBillingManager.unlock_level_30);
	}

	public static void GetPricesFor_Inapp(string ProductId)
	{
		string aa = string.Empty;

	    aa = FetchProductDetails(ProductId,0);
		PlayerPrefs.SetString(ProductId, aa);

	}

	/// <summary>
	/// WhichField selects the value: 0 gives the price string, 1 the title, 2 the description, and
	/// any other value gives micros.
	/// </summary>
	public static string FetchProductDetails(string Products,int WhichField)
	{

		GoogleProductTemplate product =new GoogleProductTemplate();
		product = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails(Products);

		if(WhichField==0)
		{
			// Display the price/ cost of the item in the store's local currency and format
			return product.price.ToString();
		}else if(WhichField == 1)
		{
			// Display the title of the item
			return product.title;
		}else if(WhichField == 2)
		{
			// Display the description of the item
			return product.description;
		}else{
			// Display the price/ cost of the item in micros (1,000,000 micros equals one unit of the currency) 
			// For example, if price is "$1.00", priceAmountMicros is "1000000".
			return product.priceAmountMicros.ToString();
		}
		
	}


}//class
