/*
 * Hands the activity draw points reward claim reply to the activity manager as a whole. Any result
 * code check is left to the manager.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 领取活动抽卡积分奖励
    /// </summary>
    public class GSSubDealer_028_022_ActivityAltarFetchRes : WCGSubDealer<GC2GS_028_022_ActivityAltarFetchRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_022_ActivityAltarFetchRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_022_ActivityAltarFetchRes(_msg);
        }
    }
}
