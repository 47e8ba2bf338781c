/*
 * Passes the whole daily-record reply to DailyRefreshMgr.Reve_007_003_DailyReocrdListRes; this
 * handler reads and checks nothing.
 */
using ALBasicProtocolPack;
using GC2GS.p007_OtherOp;

namespace SLGGame
{
    /// <summary>
    /// 每日计数（每日重置后重新请求）
    /// </summary>
    public class GSSubDealer_007_003_DailyReocrdListRes : WCGSubDealer<GC2GS_007_003_DailyReocrdListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_007_003_DailyReocrdListRes _msg)
        {
            Singleton<DailyRefreshMgr>.instance.Reve_007_003_DailyReocrdListRes(_msg);
        }
    }
}
