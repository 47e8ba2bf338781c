/*
 * Google and Facebook sign-in both send the same platform login request, each with its own
 * platform type; Facebook first makes sure its SDK is initialised.
 */
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// Google账号登录：经SDK以Google平台登录PHP，结果交给回调
/// </summary>
public class GooglePlayMgr : SLGGame.Singleton<GooglePlayMgr>
{
    public void Login(_IWCGSDKCallbackDealer _callback)
    {
        WCGSDKMainId002ProtocolMgr.reqPlatformLogin(BRIDAVEXAppLoginPlatformType.GOOGLE, _callback);
    }
}

/// <summary>
/// Facebook账号登录：先初始化Facebook SDK，再经SDK以Facebook平台登录PHP
/// </summary>
public class FacebookMgr : SLGGame.Singleton<FacebookMgr>
{
    public void FacebookInit()
    {
        // FB.Init runs only when the SDK is not yet initialised, so repeated logins initialise it
        // once.
        if (!FB.IsInitialized)
            FB.Init();
    }

    public void Login(_IWCGSDKCallbackDealer _callback)
    {
        FacebookInit();
        WCGSDKMainId002ProtocolMgr.reqPlatformLogin(BRIDAVEXAppLoginPlatformType.FACEBOOK, _callback);
    }
}
