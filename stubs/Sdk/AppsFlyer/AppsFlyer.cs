// Stand-in for the AppsFlyer attribution plugin (AppsFlyer): no attribution server is reached; the install is reported organic to the callback object named at init, and tracked events go to the log.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class AppsFlyer
{
    private static string _g_appId = string.Empty;
    private static string _g_appsFlyerId = string.Empty;
    private static string _g_imei = string.Empty;
    private static string _g_androidId = string.Empty;

    public static void setAppID(string appID)
    {
        _g_appId = appID;
    }

    public static void init(string devKey, string callbackObject)
    {
        _g_appsFlyerId = AndroidDevice.signInId("appsflyer:" + _g_appId);
        AndroidDevice.UnitySendMessage(callbackObject, "onConversionDataSuccess", "{\"af_status\":\"Organic\"}");
    }

    public static string getAppsFlyerId()
    {
        return _g_appsFlyerId;
    }

    public static void setImeiData(string imei)
    {
        _g_imei = imei;
    }

    public static void setAndroidIdData(string androidId)
    {
        _g_androidId = androidId;
    }

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
        Debug.Log("AppsFlyer event " + eventName + " {" + string.Join(", ", eventValues.Select(kv => kv.Key + ":" + kv.Value)) + "} id:" + _g_appsFlyerId + " android:" + _g_androidId + " imei:" + _g_imei);
    }
}
