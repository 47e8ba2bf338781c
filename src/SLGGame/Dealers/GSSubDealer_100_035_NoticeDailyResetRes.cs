/*
 * Handles the daily-reset notice by passing the whole message to the daily refresh manager's
 * receive method; no other work happens here.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 每日重置
    /// </summary>
    public class GSSubDealer_100_035_NoticeDailyResetRes : WCGSubDealer<GC2GS_100_035_NoticeDailyResetRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_035_NoticeDailyResetRes _msg)
        {
            Singleton<DailyRefreshMgr>.instance.Recv_100_035_NoticeDailyResetRes(_msg);
        }
    }
}
