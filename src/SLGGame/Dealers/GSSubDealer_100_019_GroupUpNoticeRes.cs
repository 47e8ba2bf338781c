/*
 * Passes the timer of a guild-help notice to UserInfoTimerMgr.SetUserInfoTimerList, the same store
 * the timer notice dealer uses. A notice with a null timer is dropped.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 公会求助的倒计时变化（已求助、盟友帮助后的剩余时间）：按倒计时更新对应的建筑、科技、器械或占星术
    /// </summary>
    public class GSSubDealer_100_019_GroupUpNoticeRes : WCGSubDealer<GC2GS_100_019_GroupUpNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_019_GroupUpNoticeRes _msg)
        {
            if (null == _msg.getTimer())
                return;
            Singleton<UserInfoTimerMgr>.instance.SetUserInfoTimerList(_msg.getTimer());
        }
    }
}
