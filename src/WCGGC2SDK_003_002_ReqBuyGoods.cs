/*
 * Assembles the purchase request passed to the SDK. The caller supplies the order, price and
 * product values, and makeData adds the character's id, name, level and guild from CharacterMgr,
 * VIP, gem and silver counts from WCGSDKAPIPayMgr, and server and platform ids from the PHP login
 * config. Carrier, channel, keys and promotion fields come from WCGSDKDataMgr and the current
 * login platform. Numbers are turned into text with ToString, so every field except platformID and
 * gameID is a string. makeData returns null instead of an object when either the pay platform info
 * or the current login platform entry is missing.
 */
using UnityEngine;


/// <summary>
///C#服务器问c#索要	购买物品
/// </summary>
public class WCGGC2SDK_003_002_ReqBuyGoods
{
	/// <summary>
	/// 游戏订单号
	/// </summary>
	private string _m_sGameOrderId;
	/// <summary>
	/// 账号ID
	/// </summary>
	private string _m_sAccountId;
	/// <summary>
	/// 角色id
	/// </summary>
	private string _m_sPlayerId;
	/// <summary>
	/// 角色名
	/// </summary>
	private string _m_sPlayerName;
	/// <summary>
	/// 角色等级
	/// </summary>
	private string _m_sPlayerLevel;
	/// <summary>
	/// 服务器id
	/// </summary>
	private string _m_sServerId;
	/// <summary>
	/// 服务器名
	/// </summary>
	private string _m_sServerName;
	/// <summary>
	/// 帮派名字
	/// </summary>
	private string _m_sPartName;
	/// <summary>
	/// VIP等级
	/// </summary>
	private string _m_sVipLevel;
	/// <summary>
	/// 宝石数
	/// </summary>
	private string _m_sGemNum;
	/// <summary>
	/// 银币数
	/// </summary>
	private string _m_sSilverNum;
	/// <summary>
	/// 支付金额
	/// </summary>
	private string _m_sMoney;
	/// <summary>
	/// 支付货币
	/// (默认是 USD 美元)
	/// </summary>
	private string _m_sCurrency;
	/// <summary>
	/// sdk道具编号
	/// </summary>
	private string _m_sSDKProductId;
	/// <summary>
	/// 游戏服务器上的道具编号
	/// </summary>
	private string _m_sGameProductId;
	/// <summary>
	/// 游戏服务器上的道具名称
	/// </summary>
	private string _m_sGameProductName;
	/// <summary>
	/// 游戏充值回调URL
	/// </summary>
	private string _m_sRechargeCallBackUrl;
	/// <summary>
	/// 透传参数
	/// </summary>
	private string _m_sSDKValue;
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
	/// 验证秘钥
	/// </summary>
	private string _m_sRsaprivatekey;
	/// <summary>
	/// 获取游戏订单号的URL
	/// </summary>
	private string _m_sRechargeSignUrl;
	/// <summary>
	/// 验证类型
	/// </summary>
	private string _m_sRechargeSignKey;

	/// <summary>
	/// A directly constructed object has every field null or zero; only makeData fills it.
	/// </summary>
	public WCGGC2SDK_003_002_ReqBuyGoods()
	{
	}

	/// <summary>
	/// When built by makeData, gameAccountId and gamePlayerId both return the character's PlayerId
	/// as text. For a PlayerId of 1024, both read "1024".
	/// </summary>
	public string gameOrderId { get { return _m_sGameOrderId; } }
	public string gameAccountId { get { return _m_sAccountId; } }
	public string gamePlayerId { get { return _m_sPlayerId; } }
	public string gamePlayerName { get { return _m_sPlayerName; } }
	public string gamePlayerLevel { get { return _m_sPlayerLevel; } }
	public string gameServerId { get { return _m_sServerId; } }
	public string gameServerName { get { return _m_sServerName; } }
	public string gamePartName { get { return _m_sPartName; } }
	public string gameVipLevel { get { return _m_sVipLevel; } }
	public string gameGemNum { get { return _m_sGemNum; } }
	public string gameSilverNum { get { return _m_sSilverNum; } }
	/// <summary>
	/// money, currency and the product fields hold exactly the strings the caller passed in;
	/// makeData does not parse or validate them.
	/// </summary>
	public string money { get { return _m_sMoney; } }
	public string currency { get { return _m_sCurrency; } }
	public string sdkProductId { get { return _m_sSDKProductId; } }
	public string gameProductId { get { return _m_sGameProductId; } }
	public string gameProductName { get { return _m_sGameProductName; } }
	public string rechargeCallBackUrl { get { return _m_sRechargeCallBackUrl; } }
	public string sdkValue { get { return _m_sSDKValue; } }
	public int platformID { get { return _m_iPlatformID; } }
	public int gameID { get { return _m_iGameID; } }
	public string carrier { get { return _m_sCarrier; } }
	public string channal { get { return _m_sChannal; } }
	public string adfrom1 { get { return _m_sADFrom1; } }
	public string adfrom2 { get { return _m_sADFrom2; } }

	/// <summary>
	/// The RSA key and recharge sign key come from WCGSDKDataMgr, and rechargeSignUrl is the pay
	/// platform's gameOrderIdUrl. These are the same sources WCGGC2SDK_003_006_ReqSDKCheckPay uses.
	/// </summary>
	public string rsaprivateKey { get { return _m_sRsaprivatekey; } }
	public string rechargeSignUrl { get { return _m_sRechargeSignUrl; } }
	public string rechargeSignKey { get { return _m_sRechargeSignKey; } }

	/// <summary>
	/// The order of the string parameters is order id, money, currency, SDK product id, game
	/// product id, product name, pass-through value. WCGGC2SDK_003_003_ReqGameOrderId orders its
	/// product parameters differently, so callers must match by name, not by position.
	/// </summary>
	public static WCGGC2SDK_003_002_ReqBuyGoods makeData(
		WCGSDKPayPlatformInfo _payPlatformInfo,
		string _gameOrderId, string _money, string _currency, string _sdkProductId, string _gameProductId, string _gameProductName, string _sdkValue)
	{
		// This is the only failure that is logged. A null result means no request was built, and
		// the caller has to stop there.
		if (null == _payPlatformInfo)
		{
			Debug.LogError("调用充值接口失败，原因：null == payPlatformInfo");
			return null;
		}

		//获取帮派名字
		string GuildName = SLGGame.Singleton<SLGGame.CharacterMgr>.instance.GuildName;

		// The promotion fields belong to the platform the player is logged in with, looked up by
		// nowLoginType. If no entry exists, the method returns null without logging, unlike the
		// check above.
		WCGSDKLoginPlatformInfo _logininfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(LANRARIASingleton<WCGSDKDataMgr>.instance.nowLoginType);
		if (_logininfo == null)
		{
			return null;
		}


		// Every value is read from the singletons at this moment, so VIP level, gem and silver
		// counts and the character's name and level reflect the state when makeData runs, not when
		// the request is later used.
		return new WCGGC2SDK_003_002_ReqBuyGoods()
		{
			_m_sGameOrderId = _gameOrderId,
			_m_sAccountId =  SLGGame.Singleton<SLGGame.CharacterMgr>.instance.PlayerId.ToString(),
			_m_sPlayerId = SLGGame.Singleton<SLGGame.CharacterMgr>.instance.PlayerId.ToString(),
			_m_sPlayerName = SLGGame.Singleton<SLGGame.CharacterMgr>.instance.PlayerName,
			_m_sPlayerLevel = SLGGame.Singleton<SLGGame.CharacterMgr>.instance.PlayerLevel.ToString(),
			_m_sServerId = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId,
			_m_sServerName = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId,
			_m_sPartName = GuildName,
			_m_sVipLevel = LANRARIASingleton<WCGSDKAPIPayMgr>.instance.getVipLevel().ToString(),
			_m_sGemNum = LANRARIASingleton<WCGSDKAPIPayMgr>.instance.getGemNum().ToString(),
			_m_sSilverNum = LANRARIASingleton<WCGSDKAPIPayMgr>.instance.getSilverNum().ToString(),
			_m_sMoney = _money,
			_m_sCurrency = _currency,
			_m_sSDKProductId = _sdkProductId,
			_m_sGameProductId = _gameProductId,
			_m_sGameProductName = _gameProductName,
			_m_sRechargeCallBackUrl = _payPlatformInfo.gamePayCallBackUrl,
			_m_sSDKValue = _sdkValue,
			_m_iPlatformID = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId,
			_m_iGameID = LANRARIASingleton<WCGSDKDataMgr>.instance.gameId,
			_m_sCarrier = LANRARIASingleton<WCGSDKDataMgr>.instance.carrier,
			_m_sChannal = LANRARIASingleton<WCGSDKDataMgr>.instance.channel,
			_m_sADFrom1 = _logininfo.adfrom1,
			_m_sADFrom2 = _logininfo.adfrom2,
			_m_sRsaprivatekey = LANRARIASingleton<WCGSDKDataMgr>.instance.rsaPublickey,
			_m_sRechargeSignUrl = _payPlatformInfo.gameOrderIdUrl,
			_m_sRechargeSignKey = LANRARIASingleton<WCGSDKDataMgr>.instance.rechargeOrderSignKey,
		};



	}
}
