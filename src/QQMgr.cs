/*
 * Runs a QQ sign-in against a PHP login server for three operations. Login, Bind and ThirdBind
 * each store the caller's callback and operation type, then hand off to SDKUtils.QQLogin. The
 * openid and token must be stored with SetUserInfo before CheckLoginResult is called, and that
 * call fails unless both are non-empty. On success, LoginPHP posts a signed multipart form to an
 * UidRegqq endpoint built from the platform's configured URL. PostCallBack then turns the reply
 * into onSuc or onFail. The callback, operation type, credentials and URL are fields shared across
 * these asynchronous steps, so starting a new flow before a reply arrives overwrites them.
 */
using UnityEngine;
using LitJson;
using SLGGame;

public class QQMgr : SLGGame.Singleton<QQMgr>
{
    /// <summary>
    /// Caller to notify with the result; AuthenticateFail and PostCallBack set it to null once a
    /// result has been reported, so later failures only log.
    /// </summary>
    _IWCGSDKCallbackDealer mCallback;

    /// <summary>
    /// Sent to the server as the integer "operation"; only the bind value also adds guestuid to the
    /// post data.
    /// </summary>
    PHPEnumLoginOperationType OperationType { get; set; }

    /// <summary>
    /// The openid is sent three times: as "id" in login_data, and as both udid and email in
    /// player_info.
    /// </summary>
    string Openid { get; set; }
    string AccessToken { get; set; }

    public void Login(_IWCGSDKCallbackDealer _callback)
    {
        Debug.Log("Sam_________________QQ准备开始登陆");
        this.mCallback = _callback;
        this.OperationType = PHPEnumLoginOperationType.Login;

        this.Authenticate();
    }

    public void Bind(_IWCGSDKCallbackDealer _callback)
    {
        Debug.Log("Sam_________________QQ准备开始绑定");
        this.mCallback = _callback;
        this.OperationType = PHPEnumLoginOperationType.bind;

        this.Authenticate();
    }

    /// <summary>
    /// ThirdBind gets no guestuid handling in GetPHPPostData, unlike Bind.
    /// </summary>
    public void ThirdBind(_IWCGSDKCallbackDealer _callback)
    {
        Debug.Log("Sam_________________QQ准备开始三方绑定");
        mCallback = _callback;
        OperationType = PHPEnumLoginOperationType.thirdBind;
        Authenticate();
    }


    /// <summary>
    /// Only starts the SDK login; nothing here waits for it, and the result comes back through
    /// SetUserInfo and CheckLoginResult.
    /// </summary>
    void DoLogin()
    {
        Debug.Log("Sam_________________QQ登陆");
        SDKUtils.QQLogin();
    }

    public void CheckLoginResult()
    {
        //判断是否成功
        var accessToken = AccessToken;
        var openid = Openid;

        // Both values must be non-empty: for example, an openid with an empty token goes to
        // AuthenticateFail with the default code 2.
        if (!(string.IsNullOrEmpty(accessToken) || string.IsNullOrEmpty(openid)))
        {
            this.Openid = openid;
            this.AccessToken = accessToken;

            Debug.Log("Sam_________________检查QQ登陆结果,Openid:   " + Openid);
            // The token is masked as "***" in the log so it is never printed.
            Debug.Log("Sam_________________检查QQ登陆结果,AccessToken:   " + (string.IsNullOrEmpty(AccessToken) ? "" : "***"));

            this.AuthenticateSuccess();
        }
        else
        {
            this.AuthenticateFail();
        }

    }

    void Authenticate()
    {
        this.DoLogin();
    }

    void AuthenticateSuccess()
    {
        LoginPHP();
    }

    /// <summary>
    /// Reports the code and message to the current callback, then clears it so the same callback is
    /// not failed twice by this path; Logout only writes a log line.
    /// </summary>
    public void AuthenticateFail(int _loginErrorCode = 2, string _msg = "登陆QQ失败")
    {
        if (this.mCallback != null)
        {
            Debug.LogErrorFormat("Sam_________________登录QQ失败，准备进入登陆失败回调。");

            this.mCallback.onFail(_loginErrorCode, _msg);
            this.mCallback = null;
        }
        else
        {
            Debug.LogErrorFormat("Sam_________________登录QQ失败，无回调。");
        }

        this.Logout();
    }

    void Logout()
    {
        Debug.LogError("Sam_________________登出QQ");
    }

    /// <summary>
    /// Stores the values without checking them; empty values are rejected later by
    /// CheckLoginResult.
    /// </summary>
    public void SetUserInfo(string _openid, string _accessToken)
    {
        Debug.Log("Sam_________________QQ登陆，_openid为：   " + _openid);
        Debug.Log("Sam_________________QQ登陆，_accessToken为：   " + (string.IsNullOrEmpty(_accessToken) ? "" : "***"));


        this.Openid = _openid;
        this.AccessToken = _accessToken;
    }

    void LoginPHP()
    {
        //正式登陆
        var loginPlatformInfo = WCGSDKDataMgr.instance.getSDKLoginPlatformInfo(BRIDAVEXAppLoginPlatformType.QQ);
        // Without a QQ platform config there is no URL to post to, so the flow fails with
        // NoConfinger.
        if (loginPlatformInfo == null)
        {
            Debug.LogErrorFormat("Sam_________________QQ登陆时，loginPlatformInfo == null");
            AuthenticateFail(LoginUtils.LoginErrorCode_NoConfinger, "缺少登录配置");
            return;
        }
        mLoginURL = loginPlatformInfo.loginSignUrl;

        // Drops the last path segment and appends UidRegqq, for example "a/b/sign" becomes
        // "a/b/UidRegqq".
        var  lastIndex = mLoginURL.LastIndexOf('/');

        var stringFront = mLoginURL.Remove(lastIndex, mLoginURL.Length - lastIndex);

        mLoginURL = stringFront + "/UidRegqq";
        Debug.LogFormat("Sam_________________QQ登陆 LoginURL   {0}",mLoginURL);

        var openId = Openid;

        var loginData = new LitJson.JsonData();
        loginData["id"] = openId;

        loginData["token"] = AccessToken;

        var loginDataEncode = WWW.EscapeURL(loginData.ToJson());

        var deviceUniqueIdentifier = LoginUtils.GetUDID();

        // The openid is passed as both the user id and the email.
        var playerInfo = GetPHPPostData(loginPlatformInfo, deviceUniqueIdentifier, openId, openId);

        var playerInfoEncode = WWW.EscapeURL(playerInfo);

        // The signature is the lowercase MD5 of escaped login_data, then escaped player_info, then
        // SignKey. The same escaped strings are posted as the form values, so the server can
        // recompute it.
        var paramStr = loginDataEncode + playerInfoEncode + "" + KeyUtils.SignKey;

        var md5Str = (CryptoUtils.getMD5(paramStr)).ToLower();

        var formSectionList = new System.Collections.Generic.List<UnityEngine.Networking.IMultipartFormSection>();
        formSectionList.Add(new UnityEngine.Networking.MultipartFormDataSection("login_data", loginDataEncode));
        formSectionList.Add(new UnityEngine.Networking.MultipartFormDataSection("player_info", playerInfoEncode));
        formSectionList.Add(new UnityEngine.Networking.MultipartFormDataSection("sign_type", "md5"));
        formSectionList.Add(new UnityEngine.Networking.MultipartFormDataSection("sign", md5Str));

        var request = UnityEngine.Networking.UnityWebRequest.Post(mLoginURL, formSectionList);

        var asyncOp = request.SendWebRequest();
        // The request is asynchronous; PostCallBack runs when it completes and reads mLoginURL for
        // its logs.
        asyncOp.completed += PostCallBack;
    }

    void PostCallBack(AsyncOperation _asyncOp)
    {
        var unityWebRequest = (_asyncOp as UnityEngine.Networking.UnityWebRequestAsyncOperation).webRequest;
        // Transport or HTTP-status errors fail with LoginFail and the request's error text,
        // without reading the body.
        if (unityWebRequest.isNetworkError || unityWebRequest.isHttpError)//当HTTP错误才会到这   
        {
            Debug.LogErrorFormat("Sam_________________QQ登陆成功，尝试传入PHP登录错误 isNetwrokError:{0} isHttpError:{1} RespondCode:{2} Error:{3} url:{4}",
                unityWebRequest.isNetworkError, unityWebRequest.isHttpError, unityWebRequest.responseCode, unityWebRequest.error, mLoginURL);
            AuthenticateFail(LoginUtils.LoginErrorCode_LoginFail, unityWebRequest.error);
        }
        else
        {
            var jsonStr = unityWebRequest.downloadHandler.text;
            Debug.LogFormat("Sam_________________尝试绑定QQ账号到PHP过程，返回信息为{0}", jsonStr);

            try
            {
                var phpResultData = JsonMapper.ToObject<GuestLoginPHPResultData>(jsonStr);
                // Only state 1000 counts as success. The callback receives JSON with loginType 7
                // and the raw server reply as loginResult.
                if (phpResultData.state == 1000)
                {
                    if (mCallback != null)
                    {
                        Debug.Log(phpResultData.msg);

                        var loginCallbackInfo2 = new LitJson.JsonData();
                        loginCallbackInfo2["loginType"] = 7;
                        loginCallbackInfo2["loginResult"] = jsonStr;
                        mCallback.onSuc(loginCallbackInfo2.ToJson());
                        Debug.LogFormat("Sam_________________尝试绑定QQ账号到PHP过程，网络连接正常，登陆成功 state:   {0}", phpResultData.state);
                    }
                    else
                    {
                        Debug.LogError("Sam_________________尝试绑定QQ账号到PHP过程，网络连接正常，PHP回调为空，登陆失败。");
                        AuthenticateFail(phpResultData.state, phpResultData.msg);
                    }
                }
                else
                {
                    Debug.LogErrorFormat("Sam_________________尝试绑定QQ账号到PHP过程，网络连接正常，登陆状态失败 state:   {0}", phpResultData.state);
                    AuthenticateFail(phpResultData.state, phpResultData.msg);
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError("Sam_________________绑定失败，尝试绑定QQ账号到PHP返回数据:   " + jsonStr);
                Debug.LogError("Sam_________________绑定失败，尝试绑定QQ账号到PHP异常信息:   " + e.Message);
                // A reply that cannot be mapped to GuestLoginPHPResultData ends here, with
                // ResultData_Unknown as both the code and the message.
                AuthenticateFail((int)LoginUtils.LoginErrorCode_ResultData_Unknown, LoginUtils.LoginErrorCode_ResultData_Unknown.ToString());
            }
            finally
            {
                // Runs on every path through the try, so no later reply can reach this callback.
                mCallback = null;
            }

        }
    }

    /// <summary>
    /// Builds the player_info JSON. Fields whose source is missing keep their defaults.
    /// </summary>
    string GetPHPPostData(WCGSDKLoginPlatformInfo _loginPlatformInfo, string _deviceUniqueIdentifier, string _userId, string _email)
    {
        var phpPostData = new PHPLoginPostData();

        phpPostData.operation = (int)OperationType;
        if (LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig != null)
        {
            phpPostData.carrier = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.carrier;
            phpPostData.platform = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId;
            int gameID = 0;
            // A gameId that cannot be parsed leaves gameid at 0.
            int.TryParse(LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId, out gameID);
            phpPostData.gameid = gameID;
        }
        if (_loginPlatformInfo != null)
        {
            phpPostData.adfrom = _loginPlatformInfo.adfrom1;
            phpPostData.adfrom2 = _loginPlatformInfo.adfrom2;
        }

        phpPostData.adid = _deviceUniqueIdentifier;
        phpPostData.udid = _userId;
        phpPostData.os = LoginUtils.GetAndroidVersion();
        phpPostData.device = LoginUtils.GetDeviceModel();
        phpPostData.mac = LoginUtils.GetMacAddress();
        phpPostData.ip = LoginUtils.GetIP();
        phpPostData.sdkadfrom = LoginUtils.getSDKAdfrom(BRIDAVEXAppLoginPlatformType.QQ);
        phpPostData.email = _email;
        // For bind, guestuid is the saved account uid only when the current login type is neither
        // Default nor GUEST; otherwise it is sent empty.
        if (OperationType == PHPEnumLoginOperationType.bind)
        {
            if (LANRARIASingleton<WCGSDKDataMgr>.instance.nowLoginType != BRIDAVEXAppLoginPlatformType.Default && LANRARIASingleton<WCGSDKDataMgr>.instance.nowLoginType != BRIDAVEXAppLoginPlatformType.GUEST)
            {
                phpPostData.guestuid = WCGSDKLocalSave.instance.MivitoAccountUid.ToString();
                Debug.LogWarning("Sam_________________准备进入绑定流程，当前MivitoAccountUid为：   " + WCGSDKLocalSave.instance.MivitoAccountUid.ToString());
            }
            else
            {
                phpPostData.guestuid = string.Empty;
            }
        }

        var phpPostDataStr = JsonMapper.ToJson(phpPostData);

        return phpPostDataStr;
    }

    string mLoginURL;
}
