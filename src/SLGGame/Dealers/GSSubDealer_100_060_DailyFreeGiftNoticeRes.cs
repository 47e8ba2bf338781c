/*
 * Stores the daily recharge reward claim state in the recharge-gift manager. Then, only while the
 * gift-list window is shown, it redraws that window's daily reward button and red marker; a hidden
 * window is not touched.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 每日充值奖励的领取状态
    /// </summary>
    public class GSSubDealer_100_060_DailyFreeGiftNoticeRes : WCGSubDealer<GC2GS_100_060_DailyFreeGiftNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_060_DailyFreeGiftNoticeRes _msg)
        {
            Singleton<RechargeGiftMgr>.instance.SetRechargeDailyReward(_msg.getIsGain());
            GuiWndRechargeGiftBagList _t_wnd = SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance;
            if (_t_wnd.isShow)
            {
                _t_wnd.RefreshDayRewardBtn();
                _t_wnd.RefreshDayRewardRedIcon();
            }
        }
    }
}
