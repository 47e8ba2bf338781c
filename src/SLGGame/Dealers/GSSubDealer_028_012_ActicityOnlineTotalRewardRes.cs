/*
 * Passes the online reward claim reply unchanged to the recharge gift manager, not the activity
 * manager; the result check and reward state update happen there.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 领取在线奖励
    /// </summary>
    public class GSSubDealer_028_012_ActicityOnlineTotalRewardRes : WCGSubDealer<GC2GS_028_012_ActicityOnlineTotalRewardRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_012_ActicityOnlineTotalRewardRes _msg)
        {
            Singleton<RechargeGiftMgr>.instance.Recv_028_012_ActicityOnlineTotalRewardRes(_msg);
        }
    }
}
