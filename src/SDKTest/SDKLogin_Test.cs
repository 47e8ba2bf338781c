/*
 * Test screen for SDK login and account binding: button handlers start a guest login or a guest
 * bind-state query, and the reply classes below turn SDK and PHP JSON replies into log lines and
 * account info. SDKLogin_Test registers itself with SDKLogger while it is alive, so SDK logs also
 * appear in its text panel. It implements ILoginCallback, so login replies can set its shown
 * account info and the uid kept in UserName. That uid then feeds the bind-state query and the
 * binding checks.
 */
using GarvaFen;
using LitJson;
using SLGGame;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace SDKTest
{
    public class SDKLogin_Test : MonoBehaviour, ISDKLoggerHandler, ILoginCallback
    {
        /// <summary>
        /// Reads and writes _m_uid; this is the ILoginCallback member that the reply classes set.
        /// </summary>
        public string UserName
        {
            get
            {
                return _m_uid;
            }
            set
            {
                _m_uid = value;
            }
        }

        public Text outputContent;
        public Text accountInfo;

        /// <summary>
        /// Empty until a login reply sets it through UserName; reply handlers reset it to empty
        /// when parsing fails.
        /// </summary>
        string _m_uid;

        /// <summary>
        /// Holds the whole log history shown in outputContent; AddLog rewrites the full text each
        /// time, so the history grows until BtnClear empties it.
        /// </summary>
        StringBuilder mStringBuilder = new StringBuilder();

        void Awake()
        {
            // Paired with the unregistration in OnDestroy, so the static logger stops calling this
            // component once it is destroyed.
            SDKLogger.RegistHandler(this);
        }

        void OnDestroy()
        {
            SDKLogger.UnRegistHandler(this);
        }

        public void SetAccountInfo(string _accountInfo)
        {
            if (accountInfo == null)
            {
                return;
            }
            accountInfo.text = _accountInfo;
        }
        public void BtnClear()
        {
            if (outputContent == null)
            {
                return;
            }
            // Setting Length to 0 empties the builder but keeps its buffer for reuse.
            mStringBuilder.Length = 0;
            outputContent.text = string.Empty;
        }

        public void AddLog(string _log)
        {
            if (outputContent == null)
            {
                return;
            }
            if (mStringBuilder == null)
            {
                return;
            }
            mStringBuilder.AppendLine(_log);
            outputContent.text = mStringBuilder.ToString();
        }

        /// <summary>
        /// Only logs the start message; no login request is sent from here.
        /// </summary>
        public void BtnGoogleAutoLogin()
        {
            SDKLogger.Log("开始自动登录Google账号");
        }

        public void BtnGoogleLogin()
        {
            SDKLogger.Log("开始登录Google账号");
        }

        public void BtnBindingState()
        {
            SDKLogger.LogFormat("开始查询账号绑定状态, uid:{0}", UserName);

            // The bind-state reply handler only logs, so the result is not stored on this screen.
            SDK2GC_002_010_RetIsGuestBind _backAction = new SDK2GC_002_010_RetIsGuestBind();
            ReqIsBindTest request = new ReqIsBindTest();
            request.ReqIsGuestBind(_backAction, UserName);
        }

        public void BtnGuestLogin()
        {
            SDKLogger.Log("开始登录游客账号");
            SDK2GC_002_002_RetLogin _backAction = new SDK2GC_002_002_RetLogin(this);

            // The reply class receives this component, so a successful login updates accountInfo
            // and UserName.
            Singleton<GuestLogin>.instance.Login(_backAction);
        }

        private void BindAccount(WCGSDKLoginPlatformInfo _loginPlatformInfo)
        {
            // For any origin other than "guest", an empty UserName is reported as an error.
            string _myFrom = Dmyx2SDKUserRegistLocalSave.instance.Orgfrom;

            if (_myFrom == "guest")
            {
            }
            else
            {
                if (string.IsNullOrEmpty(UserName))
                {
                    SDKLogger.LogError("uid不存在");
                    return;
                }
            }
        }

        public void BtnGoogleBinding()
        {
            SDKLogger.Log("开始绑定Google Play账号");
            // The platform info comes from the SDK data manager; if none is configured for Google,
            // the attempt stops after logging. Facebook binding below uses the same lookup.
            WCGSDKLoginPlatformInfo _loginPlatformInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(BRIDAVEXAppLoginPlatformType.GOOGLE);
            if (_loginPlatformInfo == null)
            {
                SDKLogger.LogFormat("没有找到 {0} 登录平台信息", BRIDAVEXAppLoginPlatformType.GOOGLE);
                return;
            }
            BindAccount(_loginPlatformInfo);
        }

        public void BtnFacebookLogin()
        {
            SDKLogger.Log("开始Facebook登录");
        }

        public void BtnFacebookAccountBinding()
        {
            SDKLogger.Log("开始绑定Facebook账号");

            WCGSDKLoginPlatformInfo _loginPlatformInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(BRIDAVEXAppLoginPlatformType.FACEBOOK);
            if (_loginPlatformInfo == null)
            {
                SDKLogger.LogFormat("没有找到 {0} 登录平台信息", BRIDAVEXAppLoginPlatformType.FACEBOOK);
                return;
            }

            BindAccount(_loginPlatformInfo);
        }

        public void BtnDisbinding()
        {
        }
	}

	/// <summary>
	/// Base for the login reply classes: it holds the ILoginCallback they write account info and
	/// uid back to, and the private parameterless constructor forces subclasses to pass one.
	/// </summary>
	internal class LoginCallBack
    {
        protected ILoginCallback _mLoginCallBackInterface;
        LoginCallBack()
        { }
        public LoginCallBack(ILoginCallback _mCallback)
        {
            _mLoginCallBackInterface = _mCallback;
        }
    }

	//auto login
	class SDK2GC_002_001_RetAutoLogin : LoginCallBack, _IWCGSDKCallbackDealer
    {
        /// <summary>
        /// Filled from the parsed PHP reply on success; the same instance is reused across replies,
        /// and the WCGAccountInfo property exposes it.
        /// </summary>
        WCGAccountInfo mAccountInfo = new WCGAccountInfo();

        public WCGAccountInfo WCGAccountInfo
        {
            get
            {
                return mAccountInfo;
            }
        }

        public SDK2GC_002_001_RetAutoLogin(ILoginCallback _callback) : base(_callback) { }

        public void onFail(int _errCode, string _res)
        {
            SDKLogger.LogErrorFormat("-----sdk-登录验证失败:{0}", _res);

            // The failure reply is itself JSON, and its loginResult field holds a second JSON
            // string with PHP login data, which is parsed here only to be logged.
            WCGSDKReturn_AutoLogin loginFailInfo = JsonMapper.ToObject<WCGSDKReturn_AutoLogin>(_res);
            if (loginFailInfo != null)
            {
                PHPLoginCallBackData _loginInfo = JsonMapper.ToObject<PHPLoginCallBackData>(loginFailInfo.loginResult);
                SDKLogger.Log(_loginInfo.ToString());
            }
            else
            {
                SDKLogger.LogError("-----sdk-自动解析数据失败");
            }
            // Whatever the parse result, a failed auto login clears the shown account info and the
            // uid.
            _mLoginCallBackInterface.SetAccountInfo(string.Empty);
            _mLoginCallBackInterface.UserName = string.Empty;
        }

        public void onSuc(string _res)
        {
            SDKLogger.LogFormat("-----sdk-自动登录验证成功:{0}", _res);

            // Success is parsed in two layers: first the SDK envelope, then its loginResult string
            // as PHP login data. For example, id 1001 becomes userName "1001".
            WCGSDKReturn_AutoLogin result = JsonMapper.ToObject<WCGSDKReturn_AutoLogin>(_res);
            if (result != null)
            {
                PHPLoginCallBackData _loginInfo = JsonMapper.ToObject<PHPLoginCallBackData>(result.loginResult);

                var showStr = _loginInfo.ToString();
                Debug.Log(showStr);

                mAccountInfo.userName = _loginInfo.id.ToString();
                mAccountInfo.password = _loginInfo.token;
                mAccountInfo.playerInfo = _loginInfo.player_info;

                _mLoginCallBackInterface.SetAccountInfo(mAccountInfo.ToString());
                _mLoginCallBackInterface.UserName = mAccountInfo.userName;

                // The numeric loginType from the envelope is cast to the platform enum and stored
                // on the login data before it is saved locally.
                _loginInfo.loginType = (BRIDAVEXAppLoginPlatformType)result.loginType;
                
                // 保存登录类型
                WCGSDKLocalSave.instance.saveLoginType(_loginInfo);
                // 保存注册信息
                Dmyx2SDKUserRegistLocalSave.instance.SaveRegInfo(_loginInfo.player_info);
              
            }
            else
            {
                SDKLogger.LogError("-----sdk-自动登录解析数据失败");
                _mLoginCallBackInterface.SetAccountInfo(string.Empty);
                _mLoginCallBackInterface.UserName = string.Empty;
            }
        }
    }

	class SDK2GC_002_002_RetLogin : LoginCallBack, _IWCGSDKCallbackDealer
    {
        WCGAccountInfo mAccountInfo = new WCGAccountInfo();

        public WCGAccountInfo WCGAccountInfo
        {
            get
            {
                return mAccountInfo;
            }
        }

        public SDK2GC_002_002_RetLogin(ILoginCallback _callback) : base(_callback) { }

        /// <summary>
        /// Unlike auto login, a parsed failure keeps UserName and only an unparsable reply clears
        /// it, while account info is cleared in both cases.
        /// </summary>
        public void onFail(int _errCode, string _res)
        {
            SDKLogger.LogErrorFormat("-----sdk-登录验证失败: {0}", _res);

            //SDK返回
            WCGSDKReturn_LoginFail result = JsonMapper.ToObject<WCGSDKReturn_LoginFail>(_res);
            if (result != null)
            {
                //取消登录标示
                if (result.isCancelLogin == (int)BRIDAVEXIsCancelFlag.Is_Cancel)
                {
                    SDKLogger.LogWarning("...用户在登录时执行取消...");
                }
            }
            else
            {
                SDKLogger.LogError("-----sdk-登录返回的数据解析失败");
                _mLoginCallBackInterface.UserName = string.Empty;
            }
            _mLoginCallBackInterface.SetAccountInfo(string.Empty);
        }

        public void onSuc(string _res)
        {
            SDKLogger.LogFormat("-----sdk-登录验证成功:{0}", _res);

            // Uses the same two-layer parse and save steps as the auto-login reply, with a
            // different envelope type.
            WCGSDKReturn_LoginSuc result = JsonMapper.ToObject<WCGSDKReturn_LoginSuc>(_res);
            if (result != null)
            {
                Debug.LogFormat("**********登录类型:{0}", result.loginType);

                PHPLoginCallBackData _loginInfo = JsonMapper.ToObject<PHPLoginCallBackData>(result.loginResult);

                var showStr = _loginInfo.ToString();
                Debug.Log(showStr);

                mAccountInfo.userName = _loginInfo.id.ToString();
                mAccountInfo.password = _loginInfo.token;
                mAccountInfo.playerInfo = _loginInfo.player_info;

                _mLoginCallBackInterface.SetAccountInfo(mAccountInfo.ToString());
                _mLoginCallBackInterface.UserName = mAccountInfo.userName;

                _loginInfo.loginType = (BRIDAVEXAppLoginPlatformType)result.loginType;

                // 保存登录类型
                WCGSDKLocalSave.instance.saveLoginType(_loginInfo);
                // 保存注册信息
                Dmyx2SDKUserRegistLocalSave.instance.SaveRegInfo(_loginInfo.player_info);
            }
            else
            {
                SDKLogger.LogError("-----sdk-登录解析数据失败");
                _mLoginCallBackInterface.SetAccountInfo(string.Empty);
                _mLoginCallBackInterface.UserName = string.Empty;
            }
        }
    }

	//游客账户绑定状态
	public class SDK2GC_002_010_RetIsGuestBind : _IWCGSDKCallbackDealer
    {
        /// <summary>
        /// Failures are only logged; nothing is reported back to the screen.
        /// </summary>
        public void onFail(int _errCode, string _res)
        {
            SDKLogger.LogErrorFormat("-----sdk-获取游客账号绑定状态失败:{0}", _res);
        }

        public void onSuc(string _res)
        {
            SDKLogger.LogFormat("-----sdk-获取游客账号绑定状态成功: {0}", _res);

            // status true means not bound, and only when it is false is binuid read as a
            // comma-separated list of pairs joined by '|'. For example, "a|1,b|2" logs "a 1" and
            // "b 2".
            SLGSDKReturn_IsBind result = JsonMapper.ToObject<SLGSDKReturn_IsBind>(_res);
            if (result != null)
            {                               
                SDKLogger.Log("绑定状态 = " + (result.status == true ? "未绑定" : "已绑定"));
                // 获取绑定对应帐号列表
                if (result.status == false)
                {
                    SDKLogger.Log(" 绑定的渠道列表:");

                    string[] _bindListOrgFrom2Account = result.binuid.Split(',');
                    for (int idx = 0; idx < _bindListOrgFrom2Account.Length; idx++)
                    {
                        string[] _bindItem = _bindListOrgFrom2Account[idx].Split('|');
                        SDKLogger.Log(_bindItem[0] + " " + _bindItem[1]);
                    }
                }
            }
            else
            {
                SDKLogger.LogError("-----sdk-解析绑定数据失败");
            }
        }
    }

	//游客账户绑定
	public class SDK2GC_002_011_RetBindGuest : _IWCGSDKCallbackDealer
    {
        /// <summary>
        /// Every failure is logged as a user cancel whatever the error code, and success does
        /// nothing.
        /// </summary>
        public void onFail(int _errCode, string _res)
        {
            SDKLogger.LogError("-----sdk-用户取消绑定");
        }

        public void onSuc(string _res)
        {
        }
    }

	//绑定第三方账号
	public class SDK2GC_002_013_RetThirdBind : _IWCGSDKCallbackDealer
    {
        public void onFail(int _errCode, string _res)
        {
            SDKLogger.LogError("-----sdk-用户取消绑定");
        }

        public void onSuc(string _res)
        {
        }
    }
}
