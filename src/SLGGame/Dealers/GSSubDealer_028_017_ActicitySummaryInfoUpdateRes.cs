/*
 * Forwards each activity summary update message unchanged to the activity manager, which applies
 * it to the matching stored summary; this dealer reads no field.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 活动简略信息更新
    /// </summary>
    public class GSSubDealer_028_017_ActicitySummaryInfoUpdateRes : WCGSubDealer<GC2GS_028_017_ActicitySummaryInfoUpdateRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_017_ActicitySummaryInfoUpdateRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_017_ActicitySummaryInfoUpdateRes(_msg);
        }
    }
}
