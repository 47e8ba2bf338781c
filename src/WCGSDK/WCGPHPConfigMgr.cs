/*
 * Downloads phpconfig.txt from the first PHP login URL and keeps the parsed result.
 * DownloadPhpConfigTxtCoroutine fetches the text and hands it to loadPhpConfig. That method
 * replaces the stored config only when the text parses and has a login section, and until then
 * every getter falls back to null, an empty string or 0. WCGPHPGoodsConfigMgr looks goods up
 * through the LANRARIASingleton instance of this manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// PHP登录相关配置
/// </summary>
public class WCGPHPUrlForLoginConfig
{
    public string gameId;
    public int platformId;
    public string serverId;
    public string carrier;
    public string channel;
    public BRIDAVEXServerState serverState;
    /// <summary>
    /// 用户中心地址，各接口在其后加 /Source/index/type/xxx
    /// </summary>
    public string userSignUrl;
}

/// <summary>
/// The PHP config file as downloaded: the login config, the game resource mirrors, the
/// statistics URL and the recharge goods.
/// </summary>
public class WCGPHPConfigData
{
    public WCGPHPUrlForLoginConfig loginConfig;
    public List<string> gameResUrls;
    public string adUrl;
    public List<SLGGame.WCGPHPGameGoodsInfoConfig> goods;
}

/// <summary>
/// 下载并保存PHP配置。配置下载前 phpUrlForLoginConfig 为 null。
/// </summary>
public class WCGPHPConfigMgr
{
    /// <summary>
    /// 配置文件地址：平台设置中第一个PHP地址下的 phpconfig.txt
    /// </summary>
    public string phpConfigUrl = _settingConfigUrl();

    /// <summary>
    /// Returns an empty string when the platform has no PHP URLs; it is read once, when the manager
    /// is constructed.
    /// </summary>
    private static string _settingConfigUrl()
    {
        List<string> _urls = GarvaFen.ALSOGlobalSetting.Instance.platInfo.phpUrlForLoginList;
        return (_urls == null || _urls.Count == 0) ? string.Empty : _urls[0] + "/phpconfig.txt";
    }

    private WCGPHPConfigData _m_config;
    /// <summary>
    /// Set only by a successful parse and never cleared here, so it stays true after a later failed
    /// download.
    /// </summary>
    private bool _m_bDownloadSuc;
    private bool _m_bDownloadFail;

    public WCGPHPConfigMgr()
    {
    }

    public WCGPHPUrlForLoginConfig phpUrlForLoginConfig { get { return _m_config == null ? null : _m_config.loginConfig; } }
    public bool hasPhpConfig { get { return phpUrlForLoginConfig != null; } }
    public bool isDownloadSuc { get { return _m_bDownloadSuc; } }
    public bool isDonwloadFail { get { return _m_bDownloadFail; } }

    public int GameResUrlCount
    {
        get { return (_m_config == null || _m_config.gameResUrls == null) ? 0 : _m_config.gameResUrls.Count; }
    }

    public string GetGameResUrl(int _index)
    {
        // An out-of-range index, or no config at all, gives an empty string instead of throwing.
        if (_index < 0 || _index >= GameResUrlCount)
            return string.Empty;
        return _m_config.gameResUrls[_index];
    }

    /// <summary>
    /// 游戏商品ID对应的充值商品信息；没有配置时为 null
    /// </summary>
    public SLGGame.WCGPHPGameGoodsInfoConfig getGoodsInfo(long _goodsId)
    {
        if (_m_config == null || _m_config.goods == null)
            return null;
        // Returns the first goods entry with a matching goodsId, or null.
        return _m_config.goods.Find(_g => _g.goodsId == _goodsId);
    }

    public string getPHPADUrl()
    {
        return _m_config == null ? string.Empty : _m_config.adUrl;
    }

    public int getPlatformId()
    {
        return hasPhpConfig ? phpUrlForLoginConfig.platformId : 0;
    }

    public string getServerID()
    {
        return hasPhpConfig ? phpUrlForLoginConfig.serverId : string.Empty;
    }

    /// <summary>
    /// 下载PHP配置，完成后（无论成败）调用 _done
    /// </summary>
    public IEnumerator DownloadPhpConfigTxtCoroutine(Action _done)
    {
        // Reset at the start, so a retry does not report the previous failure while it is running.
        _m_bDownloadFail = false;
        UnityWebRequest _request = UnityWebRequest.Get(phpConfigUrl);
        yield return _request.SendWebRequest();

        // A response that arrives but does not parse also counts as a failure; _done is called
        // either way, so the caller has to check the flags.
        if (_request.isNetworkError || _request.isHttpError || !loadPhpConfig(_request.downloadHandler.text))
        {
            Debug.LogErrorFormat("下载php配置失败 url:{0} error:{1}", phpConfigUrl, _request.error);
            _m_bDownloadFail = true;
        }
        if (_done != null)
            _done();
    }

    /// <summary>
    /// 解析PHP配置文本；格式不对时保留原配置并返回 false
    /// </summary>
    public bool loadPhpConfig(string _text)
    {
        try
        {
            WCGPHPConfigData _config = JsonMapper.ToObject<WCGPHPConfigData>(_text);
            // A config without loginConfig is rejected, because hasPhpConfig and the login getters
            // depend on it.
            if (_config == null || _config.loginConfig == null)
                return false;
            _m_config = _config;
            _m_bDownloadSuc = true;
            _m_bDownloadFail = false;
            return true;
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("解析php配置失败:{0}", e.Message);
            return false;
        }
    }
}

/// <summary>
/// 充值商品配置（随PHP配置下载）
/// </summary>
public class WCGPHPGoodsConfigMgr
{
    public WCGPHPGoodsConfigMgr()
    {
    }

    public SLGGame.WCGPHPGameGoodsInfoConfig getGoodsInfo(long _goodsId)
    {
        // Reads the same downloaded config, so it returns null until that config has loaded.
        return LANRARIASingleton<WCGPHPConfigMgr>.instance.getGoodsInfo(_goodsId);
    }
}
