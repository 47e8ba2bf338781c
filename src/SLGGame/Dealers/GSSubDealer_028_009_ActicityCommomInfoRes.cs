/*
 * Passes the common activity info reply as a whole to the activity manager's receive method. No
 * field, including any result code, is read in this dealer.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 杀敌积分（通用）
    /// </summary>
    public class GSSubDealer_028_009_ActicityCommomInfoRes : WCGSubDealer<GC2GS_028_009_ActicityCommomInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_009_ActicityCommomInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_009_ActicityCommomInfoRes(_msg);
        }
    }
}
