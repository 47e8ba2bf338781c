/*
 * Builds the request for a game order number. It draws on the pay platform's callback and order
 * URLs, the current login platform's promotion fields, the PHP config's platform and server ids,
 * and the data manager's game id, carrier and sign key, plus the caller's price and product
 * details. Unlike WCGGC2SDK_003_002_ReqBuyGoods, every field is a string, and the request has no
 * channel, RSA key, character name or level. makeData logs an error and returns null when either
 * the pay platform info or the login platform entry is missing.
 */
using UnityEngine;


/// <summary>
///C#服务器问c#索要	申请游戏订单号
/// </summary>
public class WCGGC2SDK_003_003_ReqGameOrderId
{
	/// <summary>
	/// 推广信息1
	/// </summary>
	private string _m_sAdfrom1;
	/// <summary>
	/// 推广信息2
	/// </summary>
	private string _m_sAdfrom2;
	/// <summary>
	/// 游戏ID
	/// </summary>
	private string _m_sGameId;
	/// <summary>
	/// 渠道运营商
	/// </summary>
	private string _m_sCarrier;
	/// <summary>
	/// platform Id，进数字
	/// </summary>
	private string _m_sPlatformId;
	/// <summary>
	/// 充值回调URL
	/// </summary>
	private string _m_sRechargeCallBackUrl;
	/// <summary>
	/// 充值签名URL
	/// </summary>
	private string _m_sRechargeSignUrl;
	/// <summary>
	/// 充值签名Key
	/// </summary>
	private string _m_sRechargeSignKey;
	/// <summary>
	/// 账号ID 
	/// </summary>
	private string _m_sAccountId;
	/// <summary>
	/// 角色id
	/// </summary>
	private string _m_sPlayerId;
	/// <summary>
	/// 支付金额
	/// </summary>
	private string _m_sMoney;
	/// <summary>
	/// 支付货币
	/// </summary>
	private string _m_sCurrency;
	/// <summary>
	/// 服务器id
	/// </summary>
	private string _m_sServerId;
	/// <summary>
	/// 购买数量、银币充值时为100
	/// </summary>
	private string _m_sNum;
	/// <summary>
	/// 游戏服道具编号
	/// </summary>
	private string _m_sGameProductId;
	/// <summary>
	/// 游戏服道具名称
	/// </summary>
	private string _m_sGameProductName;
	/// <summary>
	/// SDK商品编号
	/// </summary>
	private string _m_sSdkProductId;
	/// <summary>
	/// 扩展信息
	/// </summary>
	private string _m_sGameExtInfo;


	/// <summary>
	/// A directly constructed object has all fields null; makeData is the only place they are set.
	/// </summary>
	public WCGGC2SDK_003_003_ReqGameOrderId()
	{
	}

	public string adfrom1 { get { return _m_sAdfrom1; } }
	public string adfrom2 { get { return _m_sAdfrom2; } }
	public string gameId { get { return _m_sGameId; } }
	public string carrier { get { return _m_sCarrier; } }
	/// <summary>
	/// platformId and gameId are the config ints turned into text, so a platform id of 0 reads as
	/// "0".
	/// </summary>
	public string platformId { get { return _m_sPlatformId; } }
	public string rechargeCallBackUrl { get { return _m_sRechargeCallBackUrl; } }
	public string rechargeSignUrl { get { return _m_sRechargeSignUrl; } }
	public string rechargeSignKey { get { return _m_sRechargeSignKey; } }
	public string accountId { get { return _m_sAccountId; } }
	public string playerId { get { return _m_sPlayerId; } }
	public string money { get { return _m_sMoney; } }
	public string currency { get { return _m_sCurrency; } }
	public string serverId { get { return _m_sServerId; } }
	/// <summary>
	/// num returns the value fixed by makeData; no parameter changes it.
	/// </summary>
	public string num { get { return _m_sNum; } }
	public string gameProductId { get { return _m_sGameProductId; } }
	public string gameProductName { get { return _m_sGameProductName; } }
	public string sdkProductId { get { return _m_sSdkProductId; } }
	public string gameExtInfo { get { return _m_sGameExtInfo; } }


	/// <summary>
	/// Here the game product id and name come before the SDK product id, the reverse of
	/// WCGGC2SDK_003_002_ReqBuyGoods.makeData, and _gameExtInfo takes the last slot. The caller's
	/// strings are stored without checks.
	/// </summary>
	public static WCGGC2SDK_003_003_ReqGameOrderId makeData(
		WCGSDKPayPlatformInfo _payPlatformInfo,
		string _money, string _currency, string _gameProductId, string _gameProductName, string _sdkProductId, string _gameExtInfo
	)
	{
		if (null == _payPlatformInfo)
		{
			Debug.LogError("申请游戏订单号失败，原因：payPlatformInfo == null");
			return null;
		}

		// The error message includes nowLoginType, so a log shows which login type had no platform
		// entry.
		WCGSDKLoginPlatformInfo _loginInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(LANRARIASingleton<WCGSDKDataMgr>.instance.nowLoginType);
		if (_loginInfo == null)
		{
			Debug.LogError("获取当前登录的平台信息失败，原因：在随包资源APP表里面找不到该" + LANRARIASingleton<WCGSDKDataMgr>.instance.nowLoginType + "平台数据");
			return null;
		}

		// PlayerId is converted once and used for both accountId and playerId, so the two always
		// hold the same text.
		string _actId =  SLGGame.Singleton<SLGGame.CharacterMgr>.instance.PlayerId.ToString();

		// num is always "1" here, so each order built by this method names one unit of the
		// product.
		return new WCGGC2SDK_003_003_ReqGameOrderId()
		{
			_m_sAdfrom1 = _loginInfo.adfrom1,
			_m_sAdfrom2 = _loginInfo.adfrom2,
			_m_sGameId = LANRARIASingleton<WCGSDKDataMgr>.instance.gameId.ToString(),
			_m_sCarrier = LANRARIASingleton<WCGSDKDataMgr>.instance.carrier,
			_m_sRechargeCallBackUrl = _payPlatformInfo.gamePayCallBackUrl,
			_m_sPlatformId = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId.ToString(),
			_m_sRechargeSignUrl = _payPlatformInfo.gameOrderIdUrl,
			_m_sRechargeSignKey = LANRARIASingleton<WCGSDKDataMgr>.instance.rechargeOrderSignKey,
			_m_sAccountId = _actId,
			_m_sPlayerId = _actId,
			_m_sMoney = _money,
			_m_sCurrency = _currency,
			_m_sServerId = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId,
			_m_sNum = "1",
			_m_sGameProductId = _gameProductId,
			_m_sGameProductName = _gameProductName,
			_m_sSdkProductId = _sdkProductId,
			_m_sGameExtInfo = _gameExtInfo,	
		};
	}
}
