/*
 * Wraps one SDK bind request: Bind stores the caller's callback, target platform and uid, looks up
 * that platform's login info and sends it through the SDK access manager with this object as the
 * receiver. The SDK's reply comes back through onFail or onSuc, which log it and then pass it on
 * to the stored callback.
 */
using LitJson;
using SLGGame;
using UnityEngine;

// 测试C#绑定包

public class ReqAcountBind_Test : _IWCGSDKCallbackDealer
{
    _IWCGSDKCallbackDealer _m_callback;
    BRIDAVEXAppLoginPlatformType _m_bindPlatformType;
    string _m_originUID;

    public void Bind(_IWCGSDKCallbackDealer _callback, BRIDAVEXAppLoginPlatformType _bindPlatformType, string _uid)
    {
        _m_callback = _callback;
        _m_bindPlatformType = _bindPlatformType;
        _m_originUID = _uid;

        WCGSDKLoginPlatformInfo platformInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(_m_bindPlatformType);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK((int)ESDKMessage.E1_LOGIN,
             (int)ESDKMsg1.RQ_BIND, this, WCGGC2SDK_002_002_ReqLogin.makeData(platformInfo));
    }

    public void onFail(int _errCode, string _res)
    {
        SDKLogger.LogErrorFormat("绑定失败 errCode:{0} res:{1}", _errCode, _res);

        // Failures are forwarded to the stored callback here; onSuc logs the parsed login
        // type and forwards successes.
        _m_callback.onFail(_errCode, _res);
    }

    public void onSuc(string _res)
    {
        SDKLogger.LogFormat("-----sdk-登录验证成功:{0}", _res);

        // A null parse result only logs an error; the raw reply is still passed on to the callback
        // as a success.
        WCGSDKReturn_LoginSuc result = JsonMapper.ToObject<WCGSDKReturn_LoginSuc>(_res);
        if (result != null)
        {
            Debug.LogFormat("**********登录类型:{0}", result.loginType);
        }
        else
        {
            SDKLogger.LogError("-----sdk-登录解析数据失败");
        }

        _m_callback.onSuc(_res);
    }
}
