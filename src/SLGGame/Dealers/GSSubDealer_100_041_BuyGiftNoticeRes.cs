/*
 * Handles gift delivery by passing the delivered gift id to the recharge-gift manager's purchase
 * handling; there is no other work here.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 礼包已发货：解除购买保护
    /// </summary>
    public class GSSubDealer_100_041_BuyGiftNoticeRes : WCGSubDealer<GC2GS_100_041_BuyGiftNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_041_BuyGiftNoticeRes _msg)
        {
            Singleton<RechargeGiftMgr>.instance.OnBuyGift(_msg.getGiftId());
        }
    }
}
