/// <summary>
/// 游客（设备号）登录：以本设备的标识在PHP登录接口登录或注册，结果交给回调
/// </summary>
public class GuestLogin : SLGGame.Singleton<GuestLogin>
{
    /// <summary>
    /// Only starts the request; the outcome is reported later through the callback.
    /// </summary>
    public void Login(_IWCGSDKCallbackDealer _callback)
    {
        WCGSDKMainId002ProtocolMgr.reqPlatformLogin(BRIDAVEXAppLoginPlatformType.GUEST, _callback);
    }
}
