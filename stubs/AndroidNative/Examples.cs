// Stand-in for the Android native plug-in: the example-scene helpers the game's scripts reuse (SA_Label,
// DefaultPreviewButton, AndroidNativeExampleBase) and GameDataExample, the example store's saved boost flag.
using UnityEngine;

public class SA_Label : MonoBehaviour
{
    public string text;
}

public class DefaultPreviewButton : MonoBehaviour
{
}

public class AndroidNativeExampleBase : MonoBehaviour
{
}

public class GameDataExample
{
    static bool _IsBoostPurchased;

    public static void EnableCoinsBoost() { _IsBoostPurchased = true; }

    public static bool IsBoostPurchased { get { return _IsBoostPurchased; } }
}
