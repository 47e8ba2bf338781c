/*
 * Hands the whole daily-record notice unchanged to
 * DailyRefreshMgr.Reve_100_024_DailyRecordNoticeRes. The dealer reads no field itself.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 每日计数变化
    /// </summary>
    public class GSSubDealer_100_024_DailyRecordNoticeRes : WCGSubDealer<GC2GS_100_024_DailyRecordNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_024_DailyRecordNoticeRes _msg)
        {
            Singleton<DailyRefreshMgr>.instance.Reve_100_024_DailyRecordNoticeRes(_msg);
        }
    }
}
