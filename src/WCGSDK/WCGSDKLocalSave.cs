/*
 * Stores the platform and account uid of the last successful login in PlayerPrefs; the bind and
 * bind-state requests later read them back as the guest account.
 */
using UnityEngine;

/// <summary>
/// 本地保存的SDK登录信息：上次登录的平台与平台账号uid
/// </summary>
public class WCGSDKLocalSave
{
    private const string _LOGIN_TYPE_KEY = "WCGSDK_LoginType";
    private const string _ACCOUNT_UID_KEY = "WCGSDK_MivitoAccountUid";

    private static WCGSDKLocalSave _g_instance = new WCGSDKLocalSave();
    public static WCGSDKLocalSave instance
    {
        get
        {
            if (_g_instance == null)
                _g_instance = new WCGSDKLocalSave();
            return _g_instance;
        }
    }

    protected WCGSDKLocalSave()
    {
    }

    public BRIDAVEXAppLoginPlatformType LoginType
    {
        // Defaults to NONE when nothing has been saved.
        get { return (BRIDAVEXAppLoginPlatformType)PlayerPrefs.GetInt(_LOGIN_TYPE_KEY, (int)BRIDAVEXAppLoginPlatformType.NONE); }
    }

    public long MivitoAccountUid
    {
        get
        {
            long _uid = 0;
            // The uid is stored as a string; a missing or non-numeric value yields 0.
            long.TryParse(PlayerPrefs.GetString(_ACCOUNT_UID_KEY, "0"), out _uid);
            return _uid;
        }
    }

    /// <summary>
    /// 保存登录成功的平台与账号，之后的绑定以此账号为游客账号
    /// </summary>
    public void saveLoginType(PHPLoginCallBackData _loginInfo)
    {
        PlayerPrefs.SetInt(_LOGIN_TYPE_KEY, (int)_loginInfo.loginType);
        PlayerPrefs.SetString(_ACCOUNT_UID_KEY, _loginInfo.id.ToString());
        // Save writes both keys to disk immediately rather than waiting for application exit.
        PlayerPrefs.Save();
    }
}
