/*
 * Handles a server-forced logout: logs the reason, disconnects and shows a one-button message that
 * quits the game.
 */
using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 被服务器强制下线：断开与服务器的连接，提示下线原因，确认后退出游戏
    /// </summary>
    public class GSSubDealer_001_016_ForceOfflineNoticeRes : WCGSubDealer<GC2GS_001_016_ForceOfflineNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_016_ForceOfflineNoticeRes _msg)
        {
            Debug.LogErrorFormat("被服务器强制下线, reason: {0}", _msg.getReason());
            if (null != WCGGSClientListener.instance)
                WCGGSClientListener.instance.logout();

            // The message key is "ForceOffline_" plus the reason code, for example reason 3 gives
            // "ForceOffline_3". Application.Quit runs only when the player confirms.
            WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("ForceOffline_" + _msg.getReason()),
                SLGLanguageSqlite.instance.getLanguage("#confirm"), Application.Quit);
        }
    }
}
