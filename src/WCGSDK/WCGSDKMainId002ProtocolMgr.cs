/*
 * Turns login, guest-bind and bind-state calls into E1_LOGIN requests for WCGSDKAccessMgr. Each
 * call looks up the platform's info in WCGSDKDataMgr, builds the matching request with makeData,
 * and pairs it with the handler that processes the reply. A missing platform ends the call early;
 * only the static login path reports that to its handler.
 */
using UnityEngine;

/// <summary>
/// SDK登录主号(002)：登录、游客绑定与绑定状态查询
/// </summary>
public class WCGSDKMainId002ProtocolMgr
{
    public WCGSDKMainId002ProtocolMgr()
    {
    }

    /// <summary>
    /// 登录场景中以某个平台登录（游客为设备号登录），结果由 WCGSDK2GC_002_002_RetLogin 处理
    /// </summary>
    public void reqLogin(BRIDAVEXAppLoginPlatformType _loginType)
    {
        // Uses the login-scene handler, which goes on to the login server after saving.
        reqPlatformLogin(_loginType, new WCGSDK2GC_002_002_RetLogin());
    }

    /// <summary>
    /// 经SDK以某个平台登录PHP；没有该平台的登录信息时以 noLoginConfig 失败
    /// </summary>
    public static void reqPlatformLogin(BRIDAVEXAppLoginPlatformType _loginType, _IWCGSDKCallbackDealer _callback)
    {
        // Static and taking the handler, so a caller can choose what happens after the login
        // reply.
        WCGSDKLoginPlatformInfo _loginInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(_loginType);
        if (_loginInfo == null)
        {
            Debug.LogErrorFormat("登录失败，没有 {0} 登录平台信息", _loginType);
            // The fail body here is plain text, not the JSON that _failResult builds.
            _callback.onFail((int)EWCGPHPLoginResultType.noLoginConfig, "缺少登录配置");
            return;
        }
        LANRARIASingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK((int)ESDKMessage.E1_LOGIN, (int)ESDKMsg1.RQ_LOGIN,
            _callback, WCGGC2SDK_002_002_ReqLogin.makeData(_loginInfo));
    }

    /// <summary>
    /// 把当前游客账号绑定到该平台
    /// </summary>
    public void reqBindGuest(BRIDAVEXAppLoginPlatformType _loginType)
    {
        WCGSDKLoginPlatformInfo _loginInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(_loginType);
        if (_loginInfo == null)
        {
            Debug.LogErrorFormat("绑定失败，没有 {0} 登录平台信息", _loginType);
            // Returns without any callback, so the UI receives no notification.
            return;
        }
        // Always sent as RQ_BIND; on success the handler queries the bind state again.
        LANRARIASingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK((int)ESDKMessage.E1_LOGIN, (int)ESDKMsg1.RQ_BIND,
            new WCGSDK2GC_002_011_RetBindGuest(), WCGGC2SDK_002_011_ReqBindGuest.makeData(_loginInfo));
    }

    /// <summary>
    /// 查询当前游客账号的绑定状态，结果写入 WCGSDKDataMgr.isBindGuest
    /// </summary>
    public void reqGuestBindState()
    {
        // The bind state is always queried with the guest platform's info, whichever platform was
        // used to log in.
        WCGSDKLoginPlatformInfo _loginInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(BRIDAVEXAppLoginPlatformType.GUEST);
        if (_loginInfo == null)
        {
            Debug.LogError("查询绑定状态失败，没有游客登录平台信息");
            return;
        }
        LANRARIASingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK((int)ESDKMessage.E1_LOGIN, (int)ESDKMsg1.RQ_IS_GUEST_BIND,
            new WCGSDK2GC_002_010_RetIsGuestBind(), WCGGC2SDK_002_010_ReqIsGuestBind.makeData(_loginInfo));
    }
}
