/*
 * On result code 0, it sets the recharge gift manager's daily recharge reward flag to true. A
 * nonzero code is only logged and leaves the flag unchanged.
 */
using ALBasicProtocolPack;
using GC2GS.p030_GiftOp;

namespace SLGGame
{
    /// <summary>
    /// 领取每日充值奖励的结果
    /// </summary>
    public class GSSubDealer_030_005_GainDailyLimitGiftRes : WCGSubDealer<GC2GS_030_005_GainDailyLimitGiftRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_030_005_GainDailyLimitGiftRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError("GSSubDealer_030_005_GainDailyLimitGiftRes 错误ID:" + _msg.getResultCode());
                return;
            }
            Singleton<RechargeGiftMgr>.instance.SetRechargeDailyReward(true);
            GuiWndRechargeGiftBagList _t_wnd = SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance;
            // The daily reward button and its red icon are refreshed only while the gift list
            // window is shown, so a hidden window gets no refresh from this dealer.
            if (_t_wnd.isShow)
            {
                _t_wnd.RefreshDayRewardBtn();
                _t_wnd.RefreshDayRewardRedIcon();
            }
        }
    }
}
