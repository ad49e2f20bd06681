// Stand-in for the AppsFlyer attribution plug-in: records each call, sends nothing.
using System.Collections.Generic;

public static class AppsFlyer
{
    /// <summary>Each call made, as "method(arguments)", in order.</summary>
    public static List<string> Calls = new List<string>();

    public static void init(string devKey) { Calls.Add("init(" + devKey + ")"); }
    public static void setIsDebug(bool isDebug) { Calls.Add("setIsDebug(" + isDebug + ")"); }

    public static void loadConversionData(string callbackObject, string callbackMethod, string callbackFailedMethod)
    {
        Calls.Add("loadConversionData(" + callbackObject + "," + callbackMethod + "," + callbackFailedMethod + ")");
    }

    public static void createValidateInAppListener(string aObject, string callbackMethod, string callbackFailedMethod)
    {
        Calls.Add("createValidateInAppListener(" + aObject + "," + callbackMethod + "," + callbackFailedMethod + ")");
    }
}
