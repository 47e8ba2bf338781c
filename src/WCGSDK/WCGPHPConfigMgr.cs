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
/// The PHP config file as downloaded: the login config, the game resource mirrors and the
/// statistics URL.
/// </summary>
public class WCGPHPConfigData
{
    public WCGPHPUrlForLoginConfig loginConfig;
    public List<string> gameResUrls;
    public string adUrl;
}

/// <summary>
/// 下载并保存PHP配置。配置下载前 phpUrlForLoginConfig 为 null。
/// </summary>
public class WCGPHPConfigMgr
{
    /// <summary>
    /// 配置文件地址（设置项，默认指向本机）
    /// </summary>
    public string phpConfigUrl = "http://127.0.0.1:8090/phpconfig.txt";

    private WCGPHPConfigData _m_config;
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
        if (_index < 0 || _index >= GameResUrlCount)
            return string.Empty;
        return _m_config.gameResUrls[_index];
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
        _m_bDownloadFail = false;
        UnityWebRequest _request = UnityWebRequest.Get(phpConfigUrl);
        yield return _request.SendWebRequest();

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
