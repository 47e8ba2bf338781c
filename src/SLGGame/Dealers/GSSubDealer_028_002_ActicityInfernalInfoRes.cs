/*
 * Passes the Infernal activity info reply as a whole to the activity manager, which reads the
 * points and updates views; nothing is checked here.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 魔界降临（终极挑战）积分
    /// </summary>
    public class GSSubDealer_028_002_ActicityInfernalInfoRes : WCGSubDealer<GC2GS_028_002_ActicityInfernalInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_002_ActicityInfernalInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_002_ActicityInfernalInfoRes(_msg);
        }
    }
}
