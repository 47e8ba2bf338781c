/*
 * Handles a login ban by logging the end time and logging out of the game server when a client
 * listener exists. It then opens the lockout window. A negative end time passes -1; any other end
 * time passes the whole seconds between that end time and the client's current time.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 账号被禁止登录：断开与游戏服务器的连接，打开封号界面显示解禁的剩余时间（解禁时间小于 0 为永久封号）
    /// </summary>
    public class GSSubDealer_100_058_BannedLoginNoticeRes : WCGSubDealer<GC2GS_100_058_BannedLoginNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_058_BannedLoginNoticeRes _msg)
        {
            Debug.LogErrorFormat("账号被禁止登录, 解禁时间: {0}", _msg.getEndTime());
            if (null != WCGGSClientListener.instance)
                WCGGSClientListener.instance.logout();

            GUIWndAccountLockout.instance.OpenWnd(_msg.getEndTime() < 0 ? -1
                : (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetDataTime(_msg.getEndTime()), TimeUtil.GetCurrentTimeByClient()));
        }
    }
}
