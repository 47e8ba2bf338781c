/*
 * Hands the hunt activity info reply as a whole to the activity manager's receive method, which
 * reads the points and the rank.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 狩猎积分和排名
    /// </summary>
    public class GSSubDealer_028_007_ActicityHuntInfoRes : WCGSubDealer<GC2GS_028_007_ActicityHuntInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_007_ActicityHuntInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_007_ActicityHuntInfoRes(_msg);
        }
    }
}
