/*
 * Forwards each added activity summary message unchanged to the activity manager, which inserts
 * the entry; duplicates or empty data are handled there.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 增加活动
    /// </summary>
    public class GSSubDealer_028_004_ActicitySummaryInfoAddRes : WCGSubDealer<GC2GS_028_004_ActicitySummaryInfoAddRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_004_ActicitySummaryInfoAddRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_004_ActicitySummaryInfoAddRes(_msg);
        }
    }
}
