using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 账号被禁止登录：断开与游戏服务器的连接，提示解禁时间，确认后退出游戏
    /// </summary>
    public class GSSubDealer_100_058_BannedLoginNoticeRes : WCGSubDealer<GC2GS_100_058_BannedLoginNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_058_BannedLoginNoticeRes _msg)
        {
            Debug.LogErrorFormat("账号被禁止登录, 解禁时间: {0}", _msg.getEndTime());
            if (null != WCGGSClientListener.instance)
                WCGGSClientListener.instance.logout();

            string _t_endTime = TimeUtil.GetDefiniteNormTimeFormat(TimeUtil.GetLocalTime(_msg.getEndTime()));
            WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("BannedLogin", new object[] { _t_endTime }),
                SLGLanguageSqlite.instance.getLanguage("#confirm"), Application.Quit);
        }
    }
}
