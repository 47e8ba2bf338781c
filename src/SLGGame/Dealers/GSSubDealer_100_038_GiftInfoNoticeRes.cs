/*
 * Stores the new gift list in the recharge-gift manager, passing back the manager's own
 * daily-reward flag unchanged. It then hands the manager's resulting gift collection to the
 * gift-list window for redraw.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 可买礼包列表变化
    /// </summary>
    public class GSSubDealer_100_038_GiftInfoNoticeRes : WCGSubDealer<GC2GS_100_038_GiftInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_038_GiftInfoNoticeRes _msg)
        {
            RechargeGiftMgr _t_mgr = Singleton<RechargeGiftMgr>.instance;
            _t_mgr.SetGiftInfos(_msg.getGiftInfos(), _t_mgr.IsGetRechargeDailyReward);
            SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.RefreshData(_t_mgr.Gifts);
        }
    }
}
