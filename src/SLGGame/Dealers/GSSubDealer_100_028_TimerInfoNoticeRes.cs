using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 玩家的倒计时（建筑升级、招募、研究……）
    /// </summary>
    public class GSSubDealer_100_028_TimerInfoNoticeRes : WCGSubDealer<GC2GS_100_028_TimerInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_028_TimerInfoNoticeRes _msg)
        {
            for (int i = 0; i < _msg.getTimers().Count; i++)
                Singleton<UserInfoTimerMgr>.instance.SetUserInfoTimerList(_msg.getTimers()[i]);
        }
    }
}
