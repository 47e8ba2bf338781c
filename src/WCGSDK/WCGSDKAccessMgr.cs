/*
 * Acts as the SDK side of login. connectUnityToSDK routes E1_LOGIN requests by sub id, builds a
 * signed multipart POST to the PHP login or bind-state URL, and answers the given handler with one
 * onSuc or onFail. Login and all bind kinds share one path: the request object is copied into a
 * LoginPost and posted with an md5 sign. The reply is then checked for network errors, parseable
 * JSON and a success state before shared SDK data is updated. Login failures carry a JSON body
 * from _failResult, so handlers see the same shape as on success.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// 游戏到SDK的入口：按主号、子号把请求交给SDK处理，结果通过回调返回一次。
/// 登录与绑定请求签名后发往PHP登录接口：sign = md5(转义的login_data + 转义的player_info + 签名密钥) 小写。
/// </summary>
public class WCGSDKAccessMgr
{
    /// <summary>
    /// The PHP reply state that means success; any other state is passed to onFail as the error
    /// code.
    /// </summary>
    public const int PHP_STATE_SUC = 1000;

    /// <summary>
    /// Holds the fields common to the four login and bind request types, so _postLogin does not
    /// need to know which one it got.
    /// </summary>
    private struct LoginPost
    {
        public PHPEnumLoginOperationType operation;
        public int loginType;
        public string url;
        public string signKey;
        public int platformID;
        public int gameID;
        public string carrier;
        public string adfrom1;
        public string adfrom2;
        /// <summary>
        /// Only third-party binds fill this. It stays empty otherwise and is then left out of the
        /// form.
        /// </summary>
        public string binuid;
    }

    public WCGSDKAccessMgr()
    {
    }

    public void connectUnityToSDK(int _mainId, int _subId, _IWCGSDKCallbackDealer _callback, object _req)
    {
        // A null request or any other main id falls through to the unknown-request failure below.
        if (_mainId == (int)ESDKMessage.E1_LOGIN && _req != null)
        {
            switch ((ESDKMsg1)_subId)
            {
                case ESDKMsg1.RQ_LOGIN:
                case ESDKMsg1.RQ_BIND:
                case ESDKMsg1.RQ_FORCED_BIND:
                case ESDKMsg1.RQ_THIRD_BIND:
                    {
                        // RQ_LOGIN maps to Login and RQ_THIRD_BIND to thirdBind; RQ_BIND and
                        // RQ_FORCED_BIND both become bind.
                        PHPEnumLoginOperationType _op = _subId == (int)ESDKMsg1.RQ_LOGIN ? PHPEnumLoginOperationType.Login
                            : _subId == (int)ESDKMsg1.RQ_THIRD_BIND ? PHPEnumLoginOperationType.thirdBind : PHPEnumLoginOperationType.bind;
                        LoginPost _post;
                        // When the object matches no request class, this returns false and
                        // execution reaches the break, ending as an unknown request.
                        if (_makeLoginPost(_req, _op, out _post))
                        {
                            _postLogin(_post, _callback);
                            return;
                        }
                    }
                    break;
                case ESDKMsg1.RQ_IS_GUEST_BIND:
                    {
                        WCGGC2SDK_002_010_ReqIsGuestBind _isBind = _req as WCGGC2SDK_002_010_ReqIsGuestBind;
                        if (_isBind != null)
                        {
                            _postIsGuestBind(_isBind, _callback);
                            return;
                        }
                    }
                    break;
            }
        }

        Debug.LogErrorFormat("SDK不能处理的请求 mainId:{0} subId:{1} data:{2}", _mainId, _subId, _req);
        // Fails with loginType 0 in the body because the request could not be read.
        if (_callback != null)
            _callback.onFail((int)EWCGPHPLoginResultType.unknownRequest, _failResult(0, "unknown request"));
    }

    /// <summary>
    /// Tests the request types in order and copies the same eight fields from whichever type
    /// matches. The match depends on the object type alone, independent of the sub id the caller
    /// chose.
    /// </summary>
    private static bool _makeLoginPost(object _req, PHPEnumLoginOperationType _op, out LoginPost _post)
    {
        _post = new LoginPost { operation = _op, binuid = string.Empty };
        if (_req is WCGGC2SDK_002_002_ReqLogin _login)
        {
            _post.loginType = _login.loginType; _post.url = _login.loginSignUrl; _post.signKey = _login.loginSignKey;
            _post.platformID = _login.platformID; _post.gameID = _login.gameID; _post.carrier = _login.carrier;
            _post.adfrom1 = _login.adfrom1; _post.adfrom2 = _login.adfrom2;
            return true;
        }
        if (_req is WCGGC2SDK_002_011_ReqBindGuest _bind)
        {
            _post.loginType = _bind.loginType; _post.url = _bind.loginSignUrl; _post.signKey = _bind.loginSignKey;
            _post.platformID = _bind.platformID; _post.gameID = _bind.gameID; _post.carrier = _bind.carrier;
            _post.adfrom1 = _bind.adfrom1; _post.adfrom2 = _bind.adfrom2;
            return true;
        }
        if (_req is WCGGC2SDK_002_012_ReqForcedBindGuest _forced)
        {
            _post.loginType = _forced.loginType; _post.url = _forced.loginSignUrl; _post.signKey = _forced.loginSignKey;
            _post.platformID = _forced.platformID; _post.gameID = _forced.gameID; _post.carrier = _forced.carrier;
            _post.adfrom1 = _forced.adfrom1; _post.adfrom2 = _forced.adfrom2;
            return true;
        }
        if (_req is WCGGC2SDK_002_013_ReqThirdBind _third)
        {
            _post.loginType = _third.loginType; _post.url = _third.loginSignUrl; _post.signKey = _third.loginSignKey;
            _post.platformID = _third.platformID; _post.gameID = _third.gameID; _post.carrier = _third.carrier;
            _post.adfrom1 = _third.adfrom1; _post.adfrom2 = _third.adfrom2; _post.binuid = _third.binuid;
            return true;
        }
        return false;
    }

    private void _postLogin(LoginPost _post, _IWCGSDKCallbackDealer _callback)
    {
        // The device UDID serves as the login id and as both adid and udid; the token is always
        // empty.
        string _udid = SLGGame.LoginUtils.GetUDID();

        JsonData _loginData = new JsonData();
        _loginData["id"] = _udid;
        _loginData["token"] = string.Empty;

        PHPLoginPostData _playerInfo = new PHPLoginPostData();
        _playerInfo.operation = (int)_post.operation;
        _playerInfo.carrier = _post.carrier;
        _playerInfo.platform = _post.platformID;
        _playerInfo.gameid = _post.gameID;
        _playerInfo.adfrom = _post.adfrom1;
        _playerInfo.adfrom2 = _post.adfrom2;
        _playerInfo.adid = _udid;
        _playerInfo.udid = _udid;
        _playerInfo.email = string.Empty;
        // 绑定时带上当前账号作为被绑定的游客账号
        _playerInfo.guestuid = _post.operation == PHPEnumLoginOperationType.Login ? string.Empty : WCGSDKLocalSave.instance.MivitoAccountUid.ToString();

        // The sign is computed over the escaped text, and that same escaped text is what gets
        // posted.
        string _loginDataEncode = WWW.EscapeURL(_loginData.ToJson());
        string _playerInfoEncode = WWW.EscapeURL(JsonMapper.ToJson(_playerInfo));
        // The hashed text is login_data, then player_info, then the key; changing this order or
        // the lower-casing changes the sign.
        string _sign = CryptoUtils.getMD5(_loginDataEncode + _playerInfoEncode + _post.signKey).ToLower();

        List<IMultipartFormSection> _form = new List<IMultipartFormSection>();
        _form.Add(new MultipartFormDataSection("login_data", _loginDataEncode));
        _form.Add(new MultipartFormDataSection("player_info", _playerInfoEncode));
        _form.Add(new MultipartFormDataSection("sign_type", "md5"));
        _form.Add(new MultipartFormDataSection("sign", _sign));
        if (!string.IsNullOrEmpty(_post.binuid))
            _form.Add(new MultipartFormDataSection("binuid", _post.binuid));

        UnityWebRequest _request = UnityWebRequest.Post(_post.url, _form);
        // Timeout is 10 seconds; a request that times out reports an error and is handled as
        // requestError.
        _request.timeout = 10;
        // The lambda captures the request and the post, so the reply is handled with the same
        // loginType and operation that were sent.
        _request.SendWebRequest().completed += (_op) => _onLoginDone(_request, _post, _callback);
    }

    private void _onLoginDone(UnityWebRequest _request, LoginPost _post, _IWCGSDKCallbackDealer _callback)
    {
        if (_request.isNetworkError || _request.isHttpError)
        {
            Debug.LogErrorFormat("SDK请求PHP失败 url:{0} error:{1}", _post.url, _request.error);
            // The error code is requestError, and the body keeps the loginType so the handler can
            // tell which platform failed.
            _callback.onFail((int)EWCGPHPLoginResultType.requestError, _failResult(_post.loginType, _request.error));
            return;
        }

        string _res = _request.downloadHandler.text;
        GuestLoginPHPResultData _result = null;
        try
        {
            _result = JsonMapper.ToObject<GuestLoginPHPResultData>(_res);
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("SDK解析PHP返回失败:{0} {1}", e.Message, _res);
        }

        // Reached after a parse exception, when _result stays null.
        if (_result == null)
        {
            _callback.onFail((int)EWCGPHPLoginResultType.resultDataError, _failResult(_post.loginType, _res));
            return;
        }
        if (_result.state != PHP_STATE_SUC)
        {
            // PHP's own state code is passed through as the error code, so any state other than
            // 1000 arrives unchanged.
            _callback.onFail(_result.state, _failResult(_post.loginType, _res));
            return;
        }

        // Only a successful login changes the current platform; any successful bind marks the
        // guest account as bound.
        if (_post.operation == PHPEnumLoginOperationType.Login)
            LANRARIASingleton<WCGSDKDataMgr>.instance.nowLoginType = (BRIDAVEXAppLoginPlatformType)_post.loginType;
        else
            LANRARIASingleton<WCGSDKDataMgr>.instance.isBindGuest = true;

        // The raw PHP reply is wrapped as a string under loginResult, and the handlers parse it a
        // second time.
        JsonData _suc = new JsonData();
        _suc["loginType"] = _post.loginType;
        _suc["loginResult"] = _res;
        _callback.onSuc(_suc.ToJson());
    }

    private void _postIsGuestBind(WCGGC2SDK_002_010_ReqIsGuestBind _req, _IWCGSDKCallbackDealer _callback)
    {
        // The sign is the md5 of uid, game id and key. For example, uid 123 and game 5 hash "1235"
        // followed by the key.
        string _uid = WCGSDKLocalSave.instance.MivitoAccountUid.ToString();
        string _gameId = _req.gameID.ToString();

        List<IMultipartFormSection> _form = new List<IMultipartFormSection>();
        _form.Add(new MultipartFormDataSection("uid", _uid));
        _form.Add(new MultipartFormDataSection("gameid", _gameId));
        _form.Add(new MultipartFormDataSection("sign", CryptoUtils.getMD5(_uid + _gameId + _req.loginSignKey).ToLower()));

        UnityWebRequest _request = UnityWebRequest.Post(_req.loginSignUrl, _form);
        _request.timeout = 10;
        _request.SendWebRequest().completed += (_op) =>
        {
            if (_request.isNetworkError || _request.isHttpError)
            {
                // Unlike the login path, the fail body here is the bare error text, not the
                // _failResult JSON.
                _callback.onFail((int)EWCGPHPLoginResultType.requestError, _request.error);
                return;
            }
            string _res = _request.downloadHandler.text;
            SLGSDKReturn_IsBind _result = null;
            try
            {
                _result = JsonMapper.ToObject<SLGSDKReturn_IsBind>(_res);
            }
            catch (Exception e)
            {
                Debug.LogErrorFormat("SDK解析绑定状态失败:{0} {1}", e.Message, _res);
            }
            if (_result == null)
            {
                _callback.onFail((int)EWCGPHPLoginResultType.resultDataError, _res);
                return;
            }
            // status 为 true 表示游客账号未绑定
            LANRARIASingleton<WCGSDKDataMgr>.instance.isBindGuest = !_result.status;
            _callback.onSuc(_res);
        };
    }

    /// <summary>
    /// Builds a fail body shaped like a success (loginType, loginResult) plus isCancelLogin 0, so a
    /// failure is never reported as a user cancel. A null loginResult becomes an empty string.
    /// </summary>
    private static string _failResult(int _loginType, string _loginResult)
    {
        JsonData _fail = new JsonData();
        _fail["loginType"] = _loginType;
        _fail["isCancelLogin"] = 0;
        _fail["loginResult"] = _loginResult ?? string.Empty;
        return _fail.ToJson();
    }
}
