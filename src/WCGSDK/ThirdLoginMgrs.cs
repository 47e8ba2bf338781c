/*
 * Shared sign-in flow for the VK and WeChat subclasses. Login stores the callback and starts the
 * platform SDK. The SDK result must come back through SetUserInfo before CheckLoginResult is
 * called. CheckLoginResult fails at once on an empty id or token; otherwise LoginPHP builds a
 * signed multipart POST to the UidReg endpoint. PostCallBack then turns the response into exactly
 * one onSuc or onFail, and both paths clear the callback so later results reach no one.
 */
using LitJson;
using SLGGame;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// 第三方平台（VK、微信）登录，与QQMgr同一流程：SDK登录平台账号，SetUserInfo保存账号与token，
/// CheckLoginResult再把账号签名后发往PHP（/UidReg+平台名），结果交给回调一次。
/// </summary>
public abstract class _AWCGSDKThirdLoginMgr<T> : Singleton<T> where T : new()
{
    /// <summary>
    /// Holds the pending caller; it becomes null once an outcome has been reported.
    /// </summary>
    _IWCGSDKCallbackDealer mCallback;
    string UserId { get; set; }
    string AccessToken { get; set; }
    string mLoginURL;

    protected abstract BRIDAVEXAppLoginPlatformType platformType { get; }
    protected abstract string regName { get; }
    protected abstract void doLogin();

    public void Login(_IWCGSDKCallbackDealer _callback)
    {
        mCallback = _callback;
        doLogin();
    }

    public void SetUserInfo(string _userId, string _accessToken)
    {
        UserId = _userId;
        AccessToken = _accessToken;
    }

    public void CheckLoginResult()
    {
        if (string.IsNullOrEmpty(UserId) || string.IsNullOrEmpty(AccessToken))
        {
            AuthenticateFail();
            return;
        }
        LoginPHP();
    }

    /// <summary>
    /// Every failure is logged, but only the first one after Login is reported, because the
    /// callback is cleared here.
    /// </summary>
    public void AuthenticateFail(int _loginErrorCode = 2, string _msg = "")
    {
        Debug.LogErrorFormat("登录{0}失败 {1} {2}", regName, _loginErrorCode, _msg);
        if (mCallback != null)
        {
            mCallback.onFail(_loginErrorCode, _msg);
            mCallback = null;
        }
    }

    void LoginPHP()
    {
        WCGSDKLoginPlatformInfo _loginPlatformInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(platformType);
        if (_loginPlatformInfo == null)
        {
            AuthenticateFail(LoginUtils.LoginErrorCode_NoConfinger, "缺少登录配置");
            return;
        }
        // Everything from the last '/' of the login URL on is replaced by "/UidReg" and the platform name.
        mLoginURL = _loginPlatformInfo.loginSignUrl;
        // E.g. a loginSignUrl ending in "/api/sign" with regName "vk" becomes ".../api/UidRegvk".
        mLoginURL = mLoginURL.Remove(mLoginURL.LastIndexOf('/')) + "/UidReg" + regName;

        JsonData _loginData = new JsonData();
        _loginData["id"] = UserId;
        _loginData["token"] = AccessToken;
        // The JSON is escaped before signing, and the same escaped text is sent, so the signed
        // text and the posted text are identical.
        string _loginDataEncode = WWW.EscapeURL(_loginData.ToJson());

        PHPLoginPostData _post = new PHPLoginPostData();
        _post.operation = (int)PHPEnumLoginOperationType.Login;
        WCGPHPUrlForLoginConfig _config = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig;
        if (_config != null)
        {
            _post.carrier = _config.carrier;
            _post.platform = _config.platformId;
            // A missing or non-numeric gameId leaves gameid at 0.
            int.TryParse(_config.gameId, out _post.gameid);
        }
        _post.adfrom = _loginPlatformInfo.adfrom1;
        _post.adfrom2 = _loginPlatformInfo.adfrom2;
        _post.adid = LoginUtils.GetUDID();
        // The platform user id fills both udid and email.
        _post.udid = UserId;
        _post.os = LoginUtils.GetAndroidVersion();
        _post.device = LoginUtils.GetDeviceModel();
        _post.mac = LoginUtils.GetMacAddress();
        _post.ip = LoginUtils.GetIP();
        _post.sdkadfrom = LoginUtils.getSDKAdfrom(platformType);
        _post.email = UserId;
        string _playerInfoEncode = WWW.EscapeURL(JsonMapper.ToJson(_post));

        // MD5 over the escaped login data, the escaped player info and the sign key, in that
        // order, then lowercased; changing either field after this line would break the signature.
        string _sign = CryptoUtils.getMD5(_loginDataEncode + _playerInfoEncode + KeyUtils.SignKey).ToLower();
        var _form = new System.Collections.Generic.List<IMultipartFormSection>();
        _form.Add(new MultipartFormDataSection("login_data", _loginDataEncode));
        _form.Add(new MultipartFormDataSection("player_info", _playerInfoEncode));
        _form.Add(new MultipartFormDataSection("sign_type", "md5"));
        _form.Add(new MultipartFormDataSection("sign", _sign));
        UnityWebRequest.Post(mLoginURL, _form).SendWebRequest().completed += PostCallBack;
    }

    void PostCallBack(AsyncOperation _asyncOp)
    {
        UnityWebRequest _request = (_asyncOp as UnityWebRequestAsyncOperation).webRequest;
        if (_request.isNetworkError || _request.isHttpError)
        {
            AuthenticateFail(LoginUtils.LoginErrorCode_LoginFail, _request.error);
            return;
        }
        string _jsonStr = _request.downloadHandler.text;
        GuestLoginPHPResultData _result = null;
        try
        {
            _result = JsonMapper.ToObject<GuestLoginPHPResultData>(_jsonStr);
        }
        catch (System.Exception e)
        {
            Debug.LogError("登录返回解析失败: " + e.Message);
        }
        if (_result == null)
        {
            AuthenticateFail(LoginUtils.LoginErrorCode_ResultData_Unknown, _jsonStr);
            return;
        }
        // Only state 1000 counts as success; any other state is passed on as the error code, with
        // the server's message.
        if (_result.state != 1000 || mCallback == null)
        {
            AuthenticateFail(_result.state, _result.msg);
            return;
        }
        JsonData _suc = new JsonData();
        _suc["loginType"] = (int)platformType;
        // The raw response text is passed on inside the JSON, not the parsed object.
        _suc["loginResult"] = _jsonStr;
        _IWCGSDKCallbackDealer _callback = mCallback;
        mCallback = null;
        _callback.onSuc(_suc.ToJson());
    }
}

public class VKMgr : _AWCGSDKThirdLoginMgr<VKMgr>
{
    protected override BRIDAVEXAppLoginPlatformType platformType { get { return BRIDAVEXAppLoginPlatformType.VK; } }
    protected override string regName { get { return "vk"; } }
    protected override void doLogin() { SDKUtils.VKSdkLogin(); }
}

public class WechatMgr : _AWCGSDKThirdLoginMgr<WechatMgr>
{
    protected override BRIDAVEXAppLoginPlatformType platformType { get { return BRIDAVEXAppLoginPlatformType.WECHAT; } }
    protected override string regName { get { return "wechat"; } }
    protected override void doLogin() { SDKUtils.WechatLogin(); }
}
