using UnityEngine;

public class StartUp : MonoBehaviour {
	void Start()
	{
		AppsFlyer.init ("YOUR_APPSFLYER_DEV_KEY");
		AppsFlyer.setIsDebug (true);
		// Callbacks are named by string, so a scene object called AppsFlyerTrackerCallbacks with
		// these methods must exist.
		AppsFlyer.loadConversionData ("AppsFlyerTrackerCallbacks", "didReceiveConversionData", "didReceiveConversionDataWithError");
		AppsFlyer.createValidateInAppListener ("AppsFlyerTrackerCallbacks", //Callback object name
			"onInAppBillingSuccess", //Callback method for successful validation
			"onInAppBillingFailure"); //Callback method for failed validation
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
