/*
 * Fills the recharge gift manager with the gift list, the daily-limit flag, the monthly cards and
 * the chosen hero card id, then rebuilds the gift list window from the manager's Gifts. The
 * manager is filled first because the window reads its data from it.
 */
using ALBasicProtocolPack;
using GC2GS.p030_GiftOp;

namespace SLGGame
{
    /// <summary>
    /// 礼包列表：存入礼包管理，刷新礼包界面
    /// </summary>
    public class GSSubDealer_030_001_GiftInfoListRes : WCGSubDealer<GC2GS_030_001_GiftInfoListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_030_001_GiftInfoListRes _msg)
        {
            RechargeGiftMgr _t_mgr = Singleton<RechargeGiftMgr>.instance;
            _t_mgr.SetGiftInfos(_msg.getGiftInfos(), _msg.getIsGainDailyLimitGift());
            _t_mgr.SetMonthlyCardInfos(_msg.getMonthGiftInfos());
            _t_mgr.SetMonthlyCardHeroCardId(_msg.getHeroCardId());

            GuiWndRechargeGiftBagList _t_wnd = SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance;
            _t_wnd.RefreshData(_t_mgr.Gifts);
            // RefreshData runs even while the window is hidden, but the month card and daily
            // reward parts refresh only while it is shown.
            if (_t_wnd.isShow)
            {
                _t_wnd.RefreshMonthCard();
                _t_wnd.RefreshDayRewardBtn();
                _t_wnd.RefreshDayRewardRedIcon();
            }
        }
    }
}
