/*
 * Removes the delivered trigger gift from the manager, then runs the same purchase handling as
 * ordinary gifts, with both calls keyed by the notice's gift id.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 触发礼包已发货：从触发礼包中去掉并解除购买保护
    /// </summary>
    public class GSSubDealer_100_053_BuyTriggerGiftNoticeRes : WCGSubDealer<GC2GS_100_053_BuyTriggerGiftNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_053_BuyTriggerGiftNoticeRes _msg)
        {
            Singleton<RechargeGiftMgr>.instance.RemoveTriggerGift(_msg.getGiftId());
            Singleton<RechargeGiftMgr>.instance.OnBuyGift(_msg.getGiftId());
        }
    }
}
