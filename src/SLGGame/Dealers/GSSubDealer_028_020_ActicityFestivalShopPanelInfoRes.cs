using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 节日商店面板：记下商店表与各商品已购买次数，通知商店界面
    /// </summary>
    public class GSSubDealer_028_020_ActicityFestivalShopPanelInfoRes : WCGSubDealer<GC2GS_028_020_ActicityFestivalShopPanelInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_020_ActicityFestivalShopPanelInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.activityShopRefId = _msg.getRefId();
            Singleton<ActivityMgr>.instance.shopBuyTimesList = _msg.getBuyTimes();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_SHOP, null);
        }
    }
}
