/*
 * Forwards the full activity summary list unchanged to the activity manager's receive method; this
 * dealer reads and checks none of its fields.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 玩家活动简略信息，包括所有活动
    /// </summary>
    public class GSSubDealer_028_001_ActivitySummaryInfoRes : WCGSubDealer<GC2GS_028_001_ActivitySummaryInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_001_ActivitySummaryInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_001_ActivitySummaryInfoRes(_msg);
        }
    }
}
