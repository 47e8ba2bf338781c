/*
 * Handles the SDK replies for login and guest binding. Each handler parses an outer JSON
 * (loginType plus a loginResult string) and then the nested login data, and saves the platform,
 * account uid and registration info locally. The login-scene handler reuses the main-scene
 * parse-and-save and then logs in to the login server. A bind success notifies the UI and queries
 * the bind state again. Failures are only logged.
 */
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// 游戏内（主场景）登录或切换账号的SDK返回：保存登录平台、账号与注册信息
/// </summary>
public class WCGSDK2GC_002_002_RetLogin_MainScene : _IWCGSDKCallbackDealer
{
    public void onSuc(string _res)
    {
        saveLogin(_res);
    }

    /// <summary>
    /// 解析并保存登录返回；解析失败时为 null
    /// </summary>
    public static PHPLoginCallBackData saveLogin(string _res)
    {
        PHPLoginCallBackData _loginInfo = null;
        try
        {
            WCGSDKReturn_LoginSuc _result = JsonMapper.ToObject<WCGSDKReturn_LoginSuc>(_res);
            // loginResult is itself a JSON string (the raw PHP reply that WCGSDKAccessMgr wraps),
            // so it is parsed a second time into the login data.
            _loginInfo = JsonMapper.ToObject<PHPLoginCallBackData>(_result.loginResult);
            // The platform comes from the outer wrapper rather than from the PHP data.
            _loginInfo.loginType = (BRIDAVEXAppLoginPlatformType)_result.loginType;
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("登录返回解析失败:{0} {1}", e.Message, _res);
            // Returning null makes WCGSDK2GC_002_002_RetLogin skip the login-server step and
            // leaves the saved login data unchanged.
            return null;
        }

        Debug.LogFormat("登录成功 {0}", _loginInfo);
        // Saving here sets the account uid that later bind and bind-state requests send as the
        // guest account.
        WCGSDKLocalSave.instance.saveLoginType(_loginInfo);
        Dmyx2SDKUserRegistLocalSave.instance.SaveRegInfo(_loginInfo.player_info);
        return _loginInfo;
    }

    public void onFail(int _errCode, string _res)
    {
        Debug.LogErrorFormat("登录失败 errCode:{0} res:{1}", _errCode, _res);
    }
}

/// <summary>
/// 登录场景中的SDK登录返回：保存登录信息后，以账号id与token登录登录服务器
/// </summary>
public class WCGSDK2GC_002_002_RetLogin : _IWCGSDKCallbackDealer
{
    public void onSuc(string _res)
    {
        PHPLoginCallBackData _loginInfo = WCGSDK2GC_002_002_RetLogin_MainScene.saveLogin(_res);
        // Only the parsed account id, token and player info go to the login server; nothing is
        // sent when parsing failed.
        if (_loginInfo != null)
            SLGGame.WCGPStageLogin.instance.loginLS(_loginInfo.id.ToString(), _loginInfo.token, _loginInfo.player_info);
    }

    public void onFail(int _errCode, string _res)
    {
        Debug.LogErrorFormat("登录失败 errCode:{0} res:{1}", _errCode, _res);
    }
}

/// <summary>
/// 游客绑定状态查询的返回（WCGSDKDataMgr.isBindGuest 已由SDK更新）：绑定的平台账号交给设置，再通知界面
/// </summary>
public class WCGSDK2GC_002_010_RetIsGuestBind : _IWCGSDKCallbackDealer
{
    public void onSuc(string _res)
    {
        // WCGSDKAccessMgr writes isBindGuest before it calls onSuc, so the flag already reflects
        // the PHP status here.
        Debug.LogFormat("游客绑定状态: {0} ({1})", LANRARIASingleton<WCGSDKDataMgr>.instance.isBindGuest ? "已绑定" : "未绑定", _res);
        SLGSDKReturn_IsBind _result = JsonMapper.ToObject<SLGSDKReturn_IsBind>(_res);
        SLGGame.Singleton<SLGGame.SettingMgr>.instance.SetPlatAccountList(_result.binuid);
        SLGGame.SlgMsgSend.SendMsg(SLGGame.SlgMsgType.UPDATE_PLAYER_BIND);
    }

    public void onFail(int _errCode, string _res)
    {
        Debug.LogErrorFormat("查询游客绑定状态失败 errCode:{0} res:{1}", _errCode, _res);
    }
}

/// <summary>
/// 游客绑定的返回：成功时保存绑定后的账号并通知界面，再查询绑定状态（带回绑定的平台账号）
/// </summary>
public class WCGSDK2GC_002_011_RetBindGuest : _IWCGSDKCallbackDealer
{
    public void onSuc(string _res)
    {
        try
        {
            WCGSDKReturn_LoginSuc _result = JsonMapper.ToObject<WCGSDKReturn_LoginSuc>(_res);
            PHPLoginCallBackData _loginInfo = JsonMapper.ToObject<PHPLoginCallBackData>(_result.loginResult);
            _loginInfo.loginType = (BRIDAVEXAppLoginPlatformType)_result.loginType;
            WCGSDKLocalSave.instance.saveLoginType(_loginInfo);
            Dmyx2SDKUserRegistLocalSave.instance.SaveRegInfo(_loginInfo.player_info);
            Debug.LogFormat("游客绑定成功 {0}", _loginInfo);
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("绑定返回解析失败:{0} {1}", e.Message, _res);
            return;
        }
        // Reached only when parsing and saving succeeded. The follow-up bind-state query refreshes
        // isBindGuest and the bound platform account list.
        SLGGame.SlgMsgSend.SendMsg(SLGGame.SlgMsgType.UPDATE_PLAYER_BIND);
        LANRARIASingleton<WCGSDKMainId002ProtocolMgr>.instance.reqGuestBindState();
    }

    public void onFail(int _errCode, string _res)
    {
        Debug.LogErrorFormat("游客绑定失败 errCode:{0} res:{1}", _errCode, _res);
    }
}
