/*
 * Passes the activity removal message as a whole to the activity manager, which removes the entry;
 * a missing id is handled there, not here.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 删除活动
    /// </summary>
    public class GSSubDealer_028_005_ActicitySummaryInfoDelRes : WCGSubDealer<GC2GS_028_005_ActicitySummaryInfoDelRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_005_ActicitySummaryInfoDelRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_005_ActicitySummaryInfoDelRes(_msg);
        }
    }
}
