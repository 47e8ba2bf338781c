/*
 * Opens support pages in the browser, with addresses built from the first PHP login URL, and only
 * after Init has set the ready flag.
 */
using SLGGame;
using UnityEngine;

/// <summary>
/// 客服（AIHelp）：初始化后以浏览器打开客服对话页（带玩家信息）与常见问题页；未初始化时不打开
/// </summary>
public class AIHelpMgr : Singleton<AIHelpMgr>
{
    /// <summary>
    /// 客服页面地址（PHP 服务下的 help）
    /// </summary>
    public string helpUrl { get { return GarvaFen.ALSOGlobalSetting.Instance.platInfo.phpUrlForLoginList[0] + "/help"; } }

    private bool _m_bInited;

    public void Init()
    {
        _m_bInited = true;
    }

    /// <summary>
    /// 客服对话，带上玩家id、名字与服务器
    /// </summary>
    public void ShowElva()
    {
        // Init only sets this flag, and nothing here clears it.
        if (!_m_bInited)
        {
            Debug.LogError("客服未初始化");
            return;
        }
        CharacterMgr _character = Singleton<CharacterMgr>.instance;
        // The player name is URL-escaped, with null sent as an empty string; the id and server are
        // inserted as they are.
        SDKUtils.OpenURL(string.Format("{0}/elva?uid={1}&name={2}&server={3}", helpUrl, _character.PlayerId,
            WWW.EscapeURL(_character.PlayerName ?? string.Empty), _character.ServerId), null);
    }

    /// <summary>
    /// 常见问题
    /// </summary>
    public void ShowFAQs()
    {
        if (!_m_bInited)
        {
            Debug.LogError("客服未初始化");
            return;
        }
        SDKUtils.OpenURL(helpUrl + "/faqs", null);
    }
}
