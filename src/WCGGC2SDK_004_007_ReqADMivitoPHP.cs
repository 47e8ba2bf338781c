/*
 * Builds a statistics event request for a PHP endpoint, bundling who sent the event, which event
 * it is, and AppsFlyer identifiers. makeData returns null until the SDK reports a login and
 * whenever the PHP ad URL is null or empty. In the start-ad case it returns a reduced request that
 * keeps only the event index and URL and fills the rest with fixed defaults.
 */
using UnityEngine;
//C#服务器问c#索要	统计事件
public class WCGGC2SDK_004_007_ReqADMivitoPHP
{
	/// <summary>
	/// 服务器索引
	/// </summary>
	private string _m_sServerID;
	/// <summary>
	/// 玩家uid
	/// </summary>
	private string _m_sUID;
	/// <summary>
	/// 事件索引
	/// </summary>
	private int _m_iEventIndex;
	/// <summary>
	/// 数据语言
	/// </summary>
	private int _m_iLanguageType;
	/// <summary>
	/// 统计PHP的url
	/// </summary>
	private string _m_sPHPURL;
	/// <summary>
	/// 平台ID
	/// </summary>
	private string _m_sPlatformId;
	/// <summary>
	/// 玩家信息
	/// </summary>
	private string _m_sInfo;
	/// <summary>
	/// "邮箱|true（是否已验证） "
	/// </summary>
	private string _m_af_status;
	/// <summary>
	/// af服分配的id   用来在APPSFlyer的后台检测数据用。
	/// </summary>
	private string _m_af_id;


	/// <summary>
	/// A directly constructed object has null strings and zero ints; makeData is what fills it.
	/// </summary>
	public WCGGC2SDK_004_007_ReqADMivitoPHP()
	{
	}

	public string serverId { get { return _m_sServerID; } }
	public string uid { get { return _m_sUID; } }
	public int eventIndex { get { return _m_iEventIndex; } }
	/// <summary>
	/// languageType is the settings Language value cast to int, or 0 in the start-ad case.
	/// </summary>
	public int languageType { get { return _m_iLanguageType; } }
	public string phpUrl { get { return _m_sPHPURL; } }
	public string platformId { get { return _m_sPlatformId; } }
	public string info { get { return _m_sInfo; } }
	/// <summary>
	/// email returns _m_af_status, which makeData fills from AppsFlyerMgr.GetAFStatus.
	/// </summary>
	public string email { get { return _m_af_status; } }
	public string afid { get { return _m_af_id; } }


	/// <summary>
	/// _isStartAd defaults to false, so callers that omit it get the full request with server, uid,
	/// language, platform and AppsFlyer data.
	/// </summary>
	public static WCGGC2SDK_004_007_ReqADMivitoPHP makeData(
		string _uid,
		int _eventIndex,
		string _extraInfo,
		bool _isStartAd = false)
	{
		// The login check comes before the URL lookup, so nothing is read from WCGPHPConfigMgr
		// while the SDK is not logged in.
		if (LANRARIASingleton<WCGSDKDataMgr>.instance.isSDKLogin() == false)
		{
			return null;
		}
		
		string _phpURL = LANRARIASingleton<WCGPHPConfigMgr>.instance.getPHPADUrl();
		if (string.IsNullOrEmpty(_phpURL))
		{
			return null;
		}
		
		// With _isStartAd true, _uid and _extraInfo are ignored, platform id is "0", language is
		// 0, and no server, language or AppsFlyer lookup is made.
		if (_isStartAd == true)
		{
			return new WCGGC2SDK_004_007_ReqADMivitoPHP()
			{
				_m_sServerID = string.Empty,
				_m_sUID = string.Empty,
				_m_iEventIndex = _eventIndex,
				_m_iLanguageType = 0,
				_m_sPHPURL = _phpURL,
				_m_sPlatformId = "0",
				_m_sInfo = string.Empty,
				_m_af_status = string.Empty,
				_m_af_id = string.Empty,
			};
		}

		// The int platform id is converted to text below, so a value of 3 is stored as "3".
		int _platformId = LANRARIASingleton<WCGPHPConfigMgr>.instance.getPlatformId();
		
		return new WCGGC2SDK_004_007_ReqADMivitoPHP()
		{
			_m_sServerID = LANRARIASingleton<WCGPHPConfigMgr>.instance.getServerID(),
			_m_sUID = _uid,
			_m_iEventIndex = _eventIndex,
			_m_iLanguageType = (int)SLGGame.Singleton<SLGGame.SettingMgr>.instance.Language,
			_m_sPHPURL = _phpURL,
			_m_sPlatformId = _platformId.ToString(),
			_m_sInfo = _extraInfo,
			_m_af_status = SLGGame.Singleton<AppsFlyerMgr>.instance.GetAFStatus(),
			_m_af_id = SLGGame.Singleton<AppsFlyerMgr>.instance.GetAppsflyerId(),
		};
	}
}
