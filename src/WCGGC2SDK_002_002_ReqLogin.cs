using UnityEngine;

/// <summary>
/// C#服务器问c#索要	登录（或以该平台账号绑定）
/// </summary>
public class WCGGC2SDK_002_002_ReqLogin
{
	/// <summary>
	/// 登录请求类型
	/// </summary>
	private int _m_iLoginType;
	/// <summary>
	/// 验证类型
	/// </summary>
	private string _m_sLoginSignKey;
	/// <summary>
	/// 验证秘钥
	/// </summary>
	private string _m_sRsaprivatekey;
	/// <summary>
	/// 签名验证URL
	/// </summary>
	private string _m_sloginSignURL;
	/// <summary>
	/// 平台ＩＤ　（目前都为０）
	/// </summary>
	private int _m_iPlatformID;
	/// <summary>
	/// 游戏ＩＤ
	/// </summary>
	private int _m_iGameID;
	/// <summary>
	/// 运营商类型:"telecom","unicom","mobile"
	/// </summary>
	private string _m_sCarrier;
	/// <summary>
	/// 渠道:"google","valtetra"
	/// </summary>
	private string _m_sChannal;
	/// <summary>
	/// 渠道推广信息1
	/// </summary>
	private string _m_sADFrom1;
	/// <summary>
	/// 渠道推广信息2
	/// </summary>
	private string _m_sADFrom2;

	public WCGGC2SDK_002_002_ReqLogin()
	{
	}

	public int loginType { get { return _m_iLoginType; } }
	public string loginSignKey { get { return _m_sLoginSignKey; } }
	public string rsaprivateKey { get { return _m_sRsaprivatekey; } }

	public string loginSignUrl { get { return _m_sloginSignURL; } }

	public int platformID { get { return _m_iPlatformID; } }

	public int gameID { get { return _m_iGameID; } }

	public string carrier { get { return _m_sCarrier; } }

	public string channal { get { return _m_sChannal; } }

	public string adfrom1 { get { return _m_sADFrom1; } }

	public string adfrom2 { get { return _m_sADFrom2; } }

	/// <summary>
	/// _loginInfo must not be null. The keys, game id, carrier and channel come from the shared SDK
	/// data singleton, the platform id from the PHP login config.
	/// </summary>
	public static WCGGC2SDK_002_002_ReqLogin makeData(WCGSDKLoginPlatformInfo _loginInfo)
	{
		return new WCGGC2SDK_002_002_ReqLogin()
		{
			_m_iLoginType = (int)_loginInfo.loginType,
			_m_sLoginSignKey = LANRARIASingleton<WCGSDKDataMgr>.instance.loginSignKey,
			_m_sRsaprivatekey = LANRARIASingleton<WCGSDKDataMgr>.instance.rsaPublickey,
			_m_sloginSignURL = _loginInfo.loginSignUrl,
			_m_iPlatformID = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId,
			_m_iGameID = LANRARIASingleton<WCGSDKDataMgr>.instance.gameId,
			_m_sCarrier = LANRARIASingleton<WCGSDKDataMgr>.instance.carrier,
			_m_sChannal = LANRARIASingleton<WCGSDKDataMgr>.instance.channel,
			_m_sADFrom1 = _loginInfo.adfrom1,
			_m_sADFrom2 = _loginInfo.adfrom2,
		};
	}
}
