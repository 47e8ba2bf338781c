/*
 * Forwards the daily login reward claim reply as a whole to the recharge gift manager, which
 * shares this reward data with the 028_011 info dealer.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 领取每日登录奖励
    /// </summary>
    public class GSSubDealer_028_013_ActicityDayLoginRewardRes : WCGSubDealer<GC2GS_028_013_ActicityDayLoginRewardRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_013_ActicityDayLoginRewardRes _msg)
        {
            Singleton<RechargeGiftMgr>.instance.Recv_028_013_ActicityDayLoginRewardRes(_msg);
        }
    }
}
