/*
 * Builds the request that forces a guest to bind a phone, using one WCGSDKLoginPlatformInfo
 * together with values from the WCGSDKDataMgr and WCGPHPConfigMgr singletons. The fields can only
 * be written by makeData, since they are private and the properties are read-only. Each object
 * thus keeps the values present when it was created.
 */
using UnityEngine;

/// <summary>
/// 服务器广播消息【强制绑定手机】
/// </summary>
public class WCGGC2SDK_002_012_ReqForcedBindGuest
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

	/// <summary>
	/// Used directly, this constructor yields null strings and zero ints; makeData is the way to
	/// get a filled request.
	/// </summary>
	public WCGGC2SDK_002_012_ReqForcedBindGuest()
	{
	}

	/// <summary>
	/// Returns the platform's login type as the int stored by makeData.
	/// </summary>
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
	/// The field set matches WCGGC2SDK_002_011_ReqBindGuest, and the sign URL is again the
	/// platform's loginSignUrl. There is no null check, so a null _loginInfo ends in a
	/// NullReferenceException instead of a null result.
	/// </summary>
	public static WCGGC2SDK_002_012_ReqForcedBindGuest makeData(WCGSDKLoginPlatformInfo _loginInfo)
	{
		// platformID is read from the PHP login config and gameID from WCGSDKDataMgr, so both
		// configs must be loaded before this call.
		return new WCGGC2SDK_002_012_ReqForcedBindGuest()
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
