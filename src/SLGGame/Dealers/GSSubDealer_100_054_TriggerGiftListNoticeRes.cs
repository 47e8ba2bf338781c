/*
 * Passes the full trigger gift list from the notice to the recharge-gift manager's set method, the
 * full-list counterpart of the single-gift add.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 全部触发礼包
    /// </summary>
    public class GSSubDealer_100_054_TriggerGiftListNoticeRes : WCGSubDealer<GC2GS_100_054_TriggerGiftListNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_054_TriggerGiftListNoticeRes _msg)
        {
            Singleton<RechargeGiftMgr>.instance.SetTriggerGifts(_msg.getTriggerGifts());
        }
    }
}
