/*
 * Applies one month card update to the recharge-gift manager, then refreshes the month card
 * display in the gift-list window and in the monthly card window. A null card entry stops before
 * any refresh.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 一张月卡变化
    /// </summary>
    public class GSSubDealer_100_055_MonthGiftInfoNoticeRes : WCGSubDealer<GC2GS_100_055_MonthGiftInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_055_MonthGiftInfoNoticeRes _msg)
        {
            if (_msg.getMonthGiftInfo() == null)
                return;
            Singleton<RechargeGiftMgr>.instance.UpdateMonthlyCardInfo(_msg.getMonthGiftInfo());
            SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.RefreshMonthCard();
            GuiWndMonthlyCard.instance.RefreshMonthCard();
        }
    }
}
