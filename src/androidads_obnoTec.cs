using UnityEngine;
using UnityEngine.UI;
using Heyzap;

/// <summary>
/// Shows Heyzap rewarded and interstitial ads. The rewarded listener grants coins, a revive or a
/// star adjustment, depending on the game state.
/// </summary>
public class androidads_obnoTec : MonoBehaviour {

	public static androidads_obnoTec instance;

	public static bool IsWatchedVideo;
	// Use this for initialization
	void Start () {
		// Fetch is called straight after Start, so a rewarded video can be ready by the time one
		// is requested.
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", 0);
		HZIncentivizedAd.Fetch();

		HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag)
		{
			// Only a completed rewarded view pays out. Other ad states are ignored.
			if ( adState.Equals("incentivized_result_complete") )
			{
				// The revive check runs first, then the coin reward, then the menu star
				// adjustments. A single completion can trigger both the revive and one of the
				// other branches.
				saveme_zoombie();

			 	if (Zombie_GamePlay.Is_WatchingVideo) 
				{
					ZombieLittle_GameBillingManager.AddCoins (1000);
					// Resets the watching flag so a later completion does not grant another 1000
					// coins.
					Zombie_GamePlay.NullFlags();
				}

				else if(Application.loadedLevelName =="MenuPage")
				{ 
					if (levelSelection.level10_starsGained) 
					{
						// Only the first flag that is set is handled, in the order 10, 20, 30, and
						// that count drops by one.
						PlayerPrefs.SetInt ("StarsCollectedLVL10", PlayerPrefs.GetInt ("StarsCollectedLVL10") - 1);
					} 
					else if (levelSelection.level20_starsGained) 
					{
						PlayerPrefs.SetInt ("StarsCollectedLVL20", PlayerPrefs.GetInt ("StarsCollectedLVL20") - 1);
					} 
					else if (levelSelection.level30_starsGained) 
					{
						PlayerPrefs.SetInt ("StarsCollectedLVL30", PlayerPrefs.GetInt ("StarsCollectedLVL30") - 1);
					}
				}
			}
		};
		HZIncentivizedAd.SetDisplayListener(listener);
	}

	void saveme_zoombie()
	{
		 // Revive happens only in world 3, and only after the player pressed the video button on
		 // the revive page. The flag is cleared so that one video gives one revive.
		 if (PlayerPrefs.GetInt ("World") == 3 && gamePlayGui_Script.instance != null && gamePlayGui_Script.instance.WatchVideoPressedInRevivePage) 
		{
			gamePlayGui_Script.instance.watchVideo_dead = true;
			gamePlayGui_Script.instance.IsWatchVideoRevive=true;
			gamePlayGui_Script.instance.WatchVideoMethode ();
			IsWatchedVideo = true;
			gamePlayGui_Script.instance.WatchVideoPressedInRevivePage = false;
		}
	}


	void Update()
	{
		// The R key revives without a video: an editor shortcut, left out of the device build.
#if UNITY_EDITOR
		if (Input.GetKeyUp (KeyCode.R)) 
		{
			saveme_zoombie ();
		}
#endif
	}

	public static void ShowRewardedVideo()
	{
		// If no ad is ready, it fetches one for later, keeps the revive flags set outside the
		// menu, and tells the player to retry.
		if (Heyzap.HZIncentivizedAd.IsAvailable ()) 
		{
			Heyzap.HZIncentivizedAd.Show ();
		} 
		else 
		{
			Heyzap.HZIncentivizedAd.Fetch ();
			if (Application.loadedLevelName != "MenuPage") 
			{
				gamePlayGui_Script.instance.IsWatchVideoRevive = true;
				gamePlayGui_Script.instance.WatchVideoPressedInRevivePage = true;
			}
			AndroidMessage.Create ("Video Ad", "Video Ad not ready,Please try after some time.", "OK");
		}
	}

	public static void ShowInterstialAd()
	{
		// The interstitial is skipped once "Remove_Ads" is set to a nonzero value.
		if (PlayerPrefs.GetInt ("Remove_Ads") == 0) 
		{
			Heyzap.HZInterstitialAd.Show ();
		}
	}
}
