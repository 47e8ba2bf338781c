/*
 * Keeps the SDK state that login and payment code share: signing keys read through KeyUtils, game
 * id, carrier and channel from the PHP login config, the login and pay platform tables, and the
 * current login platform and guest-bind flag. setSDKRefData fills the platform tables during SDK
 * startup, and the getters then search them by type. A lookup before that, or for a type not in a
 * table, returns null.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame;
using UnityEngine;

/// <summary>
/// SDK的共享数据：签名密钥、游戏与渠道信息、登录与支付平台表、当前登录状态
/// </summary>
public class WCGSDKDataMgr : LANRARIASingleton<WCGSDKDataMgr>
{
    /// <summary>
    /// Both lists are readonly and only refilled in place, so the list handed out through
    /// sdkLoginPlatformList stays the live table.
    /// </summary>
    private readonly List<WCGSDKLoginPlatformInfo> _m_lLoginPlatformList = new List<WCGSDKLoginPlatformInfo>();
    private readonly List<WCGSDKPayPlatformInfo> _m_lPayPlatformList = new List<WCGSDKPayPlatformInfo>();

    public WCGSDKDataMgr()
    {
        nowLoginType = BRIDAVEXAppLoginPlatformType.NONE;
    }

    /// <summary>
    /// The keys are read through KeyUtils on each access and are not cached here.
    /// </summary>
    public string loginSignKey { get { return KeyUtils.SignKey; } }
    public string rsaPublickey { get { return KeyUtils.RSAPublicKey; } }
    public string rechargeOrderSignKey { get { return KeyUtils.RechargeOrderSignKey; } }

    /// <summary>
    /// 游戏ID，取自PHP配置；没有配置或不是数字时为0
    /// </summary>
    public int gameId
    {
        get
        {
            // Starting at 0 means a missing config yields 0. TryParse also writes 0 when the text
            // is not an integer, so "12a" gives 0.
            int _id = 0;
            WCGPHPUrlForLoginConfig _config = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig;
            if (_config != null)
                int.TryParse(_config.gameId, out _id);
            return _id;
        }
    }

    public string carrier
    {
        get
        {
            WCGPHPUrlForLoginConfig _config = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig;
            // Read from the config on every access, with no copy kept here.
            return _config == null ? string.Empty : _config.carrier;
        }
    }

    public string channel
    {
        get
        {
            WCGPHPUrlForLoginConfig _config = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig;
            return _config == null ? string.Empty : _config.channel;
        }
    }

    /// <summary>
    /// 客户端版本 "主.次.修订.构建"
    /// </summary>
    public string clientVersion
    {
        get
        {
            WCGClientInfo _info = ALSOGlobalSetting.Instance.ClientVersionInfo;
            return string.Format("{0}.{1}.{2}.{3}", _info.majorVersion, _info.minorVersion, _info.revisionVersion, _info.buildVersion);
        }
    }

    /// <summary>
    /// 当前成功登录的平台
    /// </summary>
    public BRIDAVEXAppLoginPlatformType nowLoginType { get; set; }

    /// <summary>
    /// 当前游客账号是否已绑定
    /// </summary>
    public bool isBindGuest { get; set; }

    public List<WCGSDKLoginPlatformInfo> sdkLoginPlatformList { get { return _m_lLoginPlatformList; } }

    /// <summary>
    /// 是否使用SDK登录（全局设置）
    /// </summary>
    public bool isSDKLogin()
    {
        return ALSOGlobalSetting.Instance.isUseSDKLogin;
    }

    /// <summary>
    /// 读入SDK的平台表，替换之前的内容
    /// </summary>
    public void setSDKRefData(List<WCGSDKLoginPlatformInfo> _loginList, List<WCGSDKPayPlatformInfo> _payList)
    {
        // Clearing first means a repeated call replaces the tables rather than appending
        // duplicates. A null list argument throws after the clear.
        _m_lLoginPlatformList.Clear();
        _m_lLoginPlatformList.AddRange(_loginList);
        _m_lPayPlatformList.Clear();
        _m_lPayPlatformList.AddRange(_payList);
    }

    public WCGSDKLoginPlatformInfo getSDKLoginPlatformInfo(BRIDAVEXAppLoginPlatformType _loginType)
    {
        // A linear search that returns the first match, so when a type appears twice only its
        // first entry is ever found.
        for (int i = 0; i < _m_lLoginPlatformList.Count; i++)
        {
            if (_m_lLoginPlatformList[i].loginType == _loginType)
                return _m_lLoginPlatformList[i];
        }
        return null;
    }

    public WCGSDKPayPlatformInfo getSDKPayPlatformInfo(BRIDAVEXAppPayPlatformType _payType)
    {
        for (int i = 0; i < _m_lPayPlatformList.Count; i++)
        {
            if (_m_lPayPlatformList[i].payType == _payType)
                return _m_lPayPlatformList[i];
        }
        return null;
    }

    /// <summary>
    /// 系统语言（语言代码如 "en"，或Unity语言名如 "English"）对应的游戏语言；不支持的语言为 NONE
    /// </summary>
    public BRIDAVEXLanguage getLanguage(string _systemLanguage)
    {
        // Null becomes empty and case is ignored, so "English", "EN" and "en" all give EN.
        // "chinesesimplified" matches through StartsWith, while "zh-cn" equals neither "zh" nor a
        // "chinese" prefix and returns NONE.
        string _lang = (_systemLanguage ?? string.Empty).ToLowerInvariant();
        if (_lang == "en" || _lang == "english")
            return BRIDAVEXLanguage.EN;
        if (_lang == "zh" || _lang.StartsWith("chinese"))
            return BRIDAVEXLanguage.CN;
        return BRIDAVEXLanguage.NONE;
    }

    /// <summary>
    /// 此渠道是否用游戏token自动登录；没有该平台时为 false
    /// </summary>
    public bool isUseGameTokenLogin(BRIDAVEXAppLoginPlatformType _loginType)
    {
        WCGSDKLoginPlatformInfo _info = getSDKLoginPlatformInfo(_loginType);
        // An unknown platform returns false rather than throwing.
        return _info != null && _info.isUseGameTokenAutoLogin;
    }
}
