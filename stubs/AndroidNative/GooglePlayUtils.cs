// Stand-in for the Android native plug-in: GooglePlayUtils (advertising id) and GooglePlusAPI (default account).
// This device has no advertising id and keeps no default account.
using System;

public class GooglePlayUtils : SA_Singleton<GooglePlayUtils>
{
    public static event Action<GP_AdvertisingIdLoadResult> ActionAdvertisingIdLoaded;

    public void GetAdvertisingId()
    {
        if (ActionAdvertisingIdLoaded != null) ActionAdvertisingIdLoaded(new GP_AdvertisingIdLoadResult(false));
    }
}

public class GooglePlusAPI : SA_Singleton<GooglePlusAPI>
{
    public void ClearDefaultAccount() { }
}
