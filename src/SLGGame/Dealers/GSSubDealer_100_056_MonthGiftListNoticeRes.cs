/*
 * Sets the whole month card list in the recharge-gift manager, then refreshes the month card
 * display in the gift-list window and the monthly card window, the same two refreshes as the
 * single-card notice.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 全部月卡
    /// </summary>
    public class GSSubDealer_100_056_MonthGiftListNoticeRes : WCGSubDealer<GC2GS_100_056_MonthGiftListNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_056_MonthGiftListNoticeRes _msg)
        {
            Singleton<RechargeGiftMgr>.instance.SetMonthlyCardInfos(_msg.getMonthGiftInfos());
            SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.RefreshMonthCard();
            GuiWndMonthlyCard.instance.RefreshMonthCard();
        }
    }
}
