/*
 * Controls the direct-buy coin popup. While the static DirectBuy is true, Update activates the
 * popup and eases it each frame toward a local position chosen by scene and game state. When
 * DirectBuy is false, Update eases the popup toward x = 1600 and, while MenuPage_Script.BackToHome
 * is 5, deactivates it after more than 40 frames. Cancel clears the purchase flags, resets
 * gameplay GUI state and sets BackToHome to 5. The buy and video handlers forward to
 * Zombie_GamePlay and re-enable the multi-touch collider.
 */
using UnityEngine;
using System.Collections;

public class Buy_CoinExternalScript : MonoBehaviour
{
	public static bool DirectBuy;
	public static bool buyWeapen;
	public GameObject BuyDurectPopObj;
	public GameObject NoCoinsNotification_Obj;
	public GameObject BoxColliderForMultiTouch;
	public GameObject multiTopuchOnmarketBackgound;
	int DirectBuy_delay = 0;
	public static Buy_CoinExternalScript instance;
	public bool isriviveRun = false;
	public bool closeExternalCoinsBuy = false;
	public bool video_insufficientscreen = false;
	void Start ()
	{
		instance = this;
		BoxColliderForMultiTouch=GameObject.Find("ColliderEnabledForMultiTouch");
	}

	void Update ()
	{
		if (DirectBuy) {
			BuyDurectPopObj.SetActive (true);
			
			if (Application.loadedLevelName == "MenuPage") {
				// Lerp by 5 * deltaTime closes a fixed fraction of the remaining gap each frame;
				// at 60 fps that is about 8%, so the popup approaches its target smoothly instead
				// of jumping.
				BuyDurectPopObj.transform.localPosition = Vector3.Lerp (BuyDurectPopObj.transform.localPosition, new Vector3 (150, 0, 0), 5 * Time.deltaTime);
			

			} else {

				// Priority order: a weapon purchase outside world 3 goes to (150, 0, 0), then too
				// few coins for CoinLoss goes to (0, -15, 0), then Isdullforlevels goes to the
				// origin. If none holds, the popup stays where it is.
				if (buyWeapen && Ray_cast.world != 3) {
					BuyDurectPopObj.transform.localPosition = Vector3.Lerp (BuyDurectPopObj.transform.localPosition, new Vector3 (150, 0, 0), 5 * Time.deltaTime);
				}else if(PlayerPrefs.GetInt("AllCoins") < gamePlayGui_Script.CoinLoss){
					BuyDurectPopObj.transform.localPosition = Vector3.Lerp (BuyDurectPopObj.transform.localPosition, new Vector3 (0, -15, 0), 5 * Time.deltaTime);
				
				}else if(gamePlayGui_Script.instance.Isdullforlevels){
					BuyDurectPopObj.transform.localPosition = Vector3.Lerp (BuyDurectPopObj.transform.localPosition, new Vector3 (0, 0, 0), 5 * Time.deltaTime);
				}
				multiTopuchOnmarketBackgound.SetActive(true);
				
			}
			
		} else {
			if(Application.loadedLevelName != "MenuPage"){
				multiTopuchOnmarketBackgound.SetActive(false);
			}
			// The delay counts only while DirectBuy is false and BackToHome is 5; on the 41st such
			// frame the popup is deactivated and the counter resets.
			if (MenuPage_Script.BackToHome == 5) {
				DirectBuy_delay++;
				if (DirectBuy_delay > 40) {
					DirectBuy_delay=0;
						BuyDurectPopObj.SetActive (false);
								
					
				}
			}
			BuyDurectPopObj.transform.localPosition = Vector3.Lerp (BuyDurectPopObj.transform.localPosition, new Vector3 (1600, 0, 0), 5 * Time.deltaTime);
		}
	}

	public void Cancel ()
	{
		buyWeapen = false;
		isriviveRun = true;
		video_insufficientscreen = false;
		if (Application.loadedLevelName != "MenuPage") {
			gamePlayGui_Script.BackToPopUp = 2;
			gamePlayGui_Script.instance.dullBgForMarketPage.SetActive (false);
			gamePlayGui_Script.instance.IsWatchVideoRevive = false;
			gamePlayGui_Script.instance.GiveUp.GetComponent<UISprite>().fillAmount = 1f;
			gamePlayGui_Script.instance.Isdullforlevels = false;
			gamePlayGui_Script.instance.WatchVideoPressedInRevivePage = false;
		}
		DirectBuy = false;
		// Setting BackToHome to 5 starts Update's delayed deactivation of the popup.
		MenuPage_Script.BackToHome = 5;
		BoxColliderForMultiTouch.GetComponent<BoxCollider> ().enabled=true;
		
	}
	
	public void Buy_StackOfGold(){
	
		Zombie_GamePlay.Buy_StackOfGold();
		BoxColliderForMultiTouch.GetComponent<BoxCollider> ().enabled=true;
		// The analytics event is sent for the stack and chest purchases but not for the bag.
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization"," Buy Stack of Gold"," Buy Gold coins from Cart ");
	}
	public void Buy_BagOfGold(){
		Zombie_GamePlay.Buy_BagOfGold();
		BoxColliderForMultiTouch.GetComponent<BoxCollider> ().enabled=true;
	}
	public void Buy_GoldChest(){
		Zombie_GamePlay.Buy_GoldChest();
		BoxColliderForMultiTouch.GetComponent<BoxCollider> ().enabled=true;
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization"," Buy Gold Chest Button Clicked"," Buy Gold coins from Cart ");
	}
	
	public void Video(){
		
		Zombie_GamePlay.Watchvideo_FreeCoins();
		BoxColliderForMultiTouch.GetComponent<BoxCollider> ().enabled=true;
		video_insufficientscreen = true;
	}
}
