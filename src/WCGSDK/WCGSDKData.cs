/// <summary>
/// 一个登录平台的SDK信息（来自随包APP登录平台表与PHP配置）
/// </summary>
public class WCGSDKLoginPlatformInfo
{
    public BRIDAVEXAppLoginPlatformType loginType;
    public string loginName;
    public string loginIcon;
    public string adfrom1;
    public string adfrom2;
    /// <summary>
    /// 登录与绑定的签名验证URL
    /// </summary>
    public string loginSignUrl;
    /// <summary>
    /// 查询游客绑定状态的URL
    /// </summary>
    public string chechBindSignUrl;
    public bool isUseGameTokenAutoLogin;
}

/// <summary>
/// 一个支付平台的SDK信息
/// </summary>
public class WCGSDKPayPlatformInfo
{
    public BRIDAVEXAppPayPlatformType payType;
    /// <summary>
    /// 申请游戏订单号的URL（订单中心）
    /// </summary>
    public string gameOrderIdUrl;
    /// <summary>
    /// 支付验证回调URL
    /// </summary>
    public string gamePayCallBackUrl;
}

/// <summary>
/// 发往PHP登录接口的player_info
/// </summary>
public class PHPLoginPostData
{
    public int operation;
    public string carrier;
    public int platform;
    public int gameid;
    public string adfrom;
    public string adfrom2;
    public string adid;
    public string udid;
    public string os;
    public string device;
    public string mac;
    public string ip;
    public string sdkadfrom;
    public string email;
    public string guestuid;
}

/// <summary>
/// PHP登录接口的返回：state 1000 为成功
/// </summary>
public class GuestLoginPHPResultData
{
    public int state;
    public string msg;
}

/// <summary>
/// PHP登录成功时返回的账号数据
/// </summary>
public class PHPLoginCallBackData
{
    public long id;
    public string token;
    public string player_info;
    public BRIDAVEXAppLoginPlatformType loginType;

    public override string ToString()
    {
        return string.Format("id:{0} loginType:{1} player_info:{2} token:{3}", id, loginType, player_info, string.IsNullOrEmpty(token) ? "" : "***");
    }
}

/// <summary>
/// SDK登录成功返回：loginResult 为PHP的原始返回
/// </summary>
public class WCGSDKReturn_LoginSuc
{
    public int loginType;
    public string loginResult;
}

/// <summary>
/// SDK自动登录返回
/// </summary>
public class WCGSDKReturn_AutoLogin
{
    public int loginType;
    public string loginResult;
}

/// <summary>
/// SDK登录失败返回
/// </summary>
public class WCGSDKReturn_LoginFail
{
    public int loginType;
    public int isCancelLogin;
    public string loginResult;
}

/// <summary>
/// 游客绑定状态：status 为 true 表示未绑定；binuid 为 "渠道|账号" 以逗号分隔
/// </summary>
public class SLGSDKReturn_IsBind
{
    public bool status;
    public string binuid;
}
