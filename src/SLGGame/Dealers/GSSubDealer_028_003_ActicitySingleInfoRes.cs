/*
 * Hands the single activity info reply unchanged to the activity manager's receive method; all
 * reading of points and any result check happen there.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 单人竞技积分
    /// </summary>
    public class GSSubDealer_028_003_ActicitySingleInfoRes : WCGSubDealer<GC2GS_028_003_ActicitySingleInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_003_ActicitySingleInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_003_ActicitySingleInfoRes(_msg);
        }
    }
}
