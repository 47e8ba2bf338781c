/*
 * Adds the single trigger gift from the notice to the recharge-gift manager. A notice whose gift
 * is null is ignored, with no other effect.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 一个触发礼包出现
    /// </summary>
    public class GSSubDealer_100_052_TriggerGiftInfoNoticeRes : WCGSubDealer<GC2GS_100_052_TriggerGiftInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_052_TriggerGiftInfoNoticeRes _msg)
        {
            if (_msg.getTriggerGift() != null)
            {
                Singleton<RechargeGiftMgr>.instance.AddTriggerGift(_msg.getTriggerGift());
            }
        }
    }
}
