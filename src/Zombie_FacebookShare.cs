/*
 * Wraps the Facebook SDK to initialise it, log in and post feed stories, and grants a one-time
 * coin reward for a successful post from the menu. Start keeps a single surviving instance and
 * initialises the SDK. A successful login through LoginCallback leads straight to ShareScore, and
 * both ShareApp and ShareScore post with HandleResult as the callback. Two sets of feed fields
 * exist: the plain ones feed ShareApp and the ones prefixed h feed ShareScore, except that both
 * posts send FeedLink.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook;


public class Zombie_FacebookShare : MonoBehaviour {
	
	bool fbInit = false;

	public int rewardDiamondCount;
	public static Zombie_FacebookShare instance;

	public string FeedToId               = string.Empty;
	public string FeedLink               = string.Empty;
	public string FeedLinkName   		 = string.Empty;
	public string FeedLinkCaption        = string.Empty;
	public string FeedLinkDescription    = string.Empty;
	public string FeedPicture            = string.Empty;
	public string FeedMediaSource        = string.Empty;
	public string FeedActionName         = string.Empty;
	public string FeedActionLink         = string.Empty;
	public string FeedReference          = string.Empty;
	public bool   IncludeFeedProperties  = false;
	private Dictionary<string, string[]> FeedProperties = new Dictionary<string, string[]>();

	public string hFeedToId               = string.Empty;
	public string hFeedLink               = string.Empty;
	public string hFeedLinkName   		 = string.Empty;
	public string hFeedLinkCaption        = string.Empty;
	public string hFeedLinkDescription    = string.Empty;
	public string hFeedPicture            = string.Empty;
	public string hFeedMediaSource        = string.Empty;
	public string hFeedActionName         = string.Empty;
	public string hFeedActionLink         = string.Empty;
	public string hFeedReference          = string.Empty;
	public bool   hIncludeFeedProperties  = false;
	private Dictionary<string, string[]> hFeedProperties = new Dictionary<string, string[]>();

	public void CallFBInit()
	{
		FB.Init(OnInitComplete, OnHideUnity);
	}

	void OnInitComplete()
	{
		fbInit = true;
	}

	void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}

	public void CallFBLogin()
	{
		FB.Login("public_profile,email,user_friends", LoginCallback);
	}

	/// <summary>
	/// Also routes to LoginCallback, so a successful publish login posts the score as well.
	/// </summary>
	void CallFBLoginForPublish()
	{
		FB.Login("publish_actions", LoginCallback);

	}

	void LoginCallback(FBResult result)
	{
		// The error is checked first, then cancellation; only a logged-in success calls
		// ShareScore.
		if (result.Error != null) {
			Debug.Log ("error");
		} else if (!FB.IsLoggedIn) {
			Debug.Log ("Login Cancelled");
		} else {
			ShareScore ();
		}
	}

	/// <summary>
	/// A null result, or one with a non-empty error, does nothing. Otherwise the reward is given
	/// only while FBConnect is 0 and the menu scene is loaded, after which FBConnect is set to 1,
	/// so a second post gives nothing. The cloud save runs last so it includes both the coins and
	/// the flag.
	/// </summary>
	protected void HandleResult(FBResult result)
	{
		if (result == null) {
			return;
		} else if (!string.IsNullOrEmpty (result.Error)) {
		} 
		else if(PlayerPrefs.GetInt ("FBConnect") == 0 && Application.loadedLevelName == "MenuPage")	
		{
			PlayerPrefs.SetInt ("AllCoins", PlayerPrefs.GetInt ("AllCoins") + 1000);
			PlayerPrefs.SetInt ("FBConnect", 1);
			SwipMarket.instance.MoveRight ();
			CloudSave.Instance.SaveDataToCloud ();
		}
	} 

	public void CallFBLogout()
	{
		FB.Logout();
	}

	public void ShareApp()
	{
		// Properties reach the SDK only when IncludeFeedProperties is set; otherwise null is
		// passed.
		Dictionary<string, string[]> feedProperties = null;
		FeedLinkDescription = "hey guys i am playing Zombie Little.";
		FeedPicture = "http://studio.example/wp-content/uploads/2016/02/512x512.png";

		if (IncludeFeedProperties) 
		{
			feedProperties = FeedProperties;
		}

		FB.Feed (FeedToId, FeedLink, FeedLinkName, FeedLinkCaption, FeedLinkDescription, FeedPicture, 
			FeedMediaSource, FeedActionName, FeedActionLink, FeedReference, feedProperties, HandleResult);
	}

	public void ShareScore()
	{
		// FeedLink is the field this post passes as its link, so setting it here also changes what
		// ShareApp sends next.
		FeedLink = "http://studio.example";
		hFeedLinkName = "Zombie Little";
		hFeedLinkCaption = "Example Studio";
		hFeedPicture = "http://studio.example/wp-content/uploads/2016/02/128x128.png";

		// The menu posts a generic line. Outside world 3 the text names the level, and levels 10,
		// 20 and 30 also add the remaining timer, cut to whole seconds by the int cast, so 42.9
		// becomes 42. World 3 posts the survival score.
		if (Application.loadedLevelName == "MenuPage") {
			
			hFeedLinkDescription = "Hey Guys,I am playing Zombie Little.";
		} 
		else if (PlayerPrefs.GetInt ("World") != 3) 
		{
			if (PlayerPrefs.GetInt ("level") != 10 && PlayerPrefs.GetInt ("level") != 20 && PlayerPrefs.GetInt ("level") != 30) {
				hFeedLinkDescription = "Hey Guys,I just completed Level - " + PlayerPrefs.GetInt ("level") + ".";
			} else {
				hFeedLinkDescription = "Hey Guys,I won level " + PlayerPrefs.GetInt ("level") + "th with " + (int)Timer_Player.seconds + " seconds remaining.";
			}
		}
		else {
			hFeedLinkDescription = "Hey Guys,Beat my best score " + StarBoy.Level_score + " in survival mode. ";
		}
		Dictionary<string, string[]> feedProperties = null;
		if (hIncludeFeedProperties) 
		{
			feedProperties = hFeedProperties;
		}

		FB.Feed (hFeedToId, FeedLink, hFeedLinkName, hFeedLinkCaption, hFeedLinkDescription, hFeedPicture, 
			hFeedMediaSource, hFeedActionName, hFeedActionLink, hFeedReference, feedProperties, HandleResult);
	}

	void Awake()
	{
		DontDestroyOnLoad (gameObject);
	}

	// Use this for initialization
	void Start () {
		// Instance is assigned in Start rather than Awake. Any caller that uses it before this
		// Start runs finds it null. A copy that a later load of its scene brings is destroyed, so the
		// first copy stays the one kept across loads.
		if (instance != null && instance != this) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		// Init runs here, and again whenever CallFBInit is called.
		FB.Init(OnInitComplete, OnHideUnity);
		FeedPicture = "http://studio.example/wp-content/uploads/2016/02/128x128.png";
		hFeedPicture = "http://studio.example/wp-content/uploads/2016/02/128x128.png";
		hFeedLink = string.Empty;
	}

	public void ConnectToFacebook()
	{
		CallFBLogin();
	}
	public void ShareOnFacebook()
	{
		ShareScore ();
	}
	public void ShareScoreOnFacebook()
	{
		ShareScore ();
	}
}
