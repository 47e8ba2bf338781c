/*
 * On result code 0, it updates the one monthly card sent in the reply and then refreshes the month
 * card view in both windows that show it. A nonzero code is logged, and nothing is refreshed.
 */
using ALBasicProtocolPack;
using GC2GS.p030_GiftOp;

namespace SLGGame
{
    /// <summary>
    /// 领取月卡每日奖励的结果：更新该月卡
    /// </summary>
    public class GSSubDealer_030_004_GainMonthGiftItemsRes : WCGSubDealer<GC2GS_030_004_GainMonthGiftItemsRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_030_004_GainMonthGiftItemsRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError("GSSubDealer_030_004_GainMonthGiftItemsRes 错误ID:" + _msg.getResultCode());
                return;
            }
            // A successful reply without month card info skips the update but still refreshes both
            // windows, which then show the manager's existing data.
            if (_msg.getMonthGiftInfo() != null)
            {
                Singleton<RechargeGiftMgr>.instance.UpdateMonthlyCardInfo(_msg.getMonthGiftInfo());
            }
            SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.RefreshMonthCard();
            GuiWndMonthlyCard.instance.RefreshMonthCard();
        }
    }
}
