using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 节日商店购买的结果：更新该商品的已购买次数，通知商店界面
    /// </summary>
    public class GSSubDealer_028_021_ActicityFestivalShopBuyRes : WCGSubDealer<GC2GS_028_021_ActicityFestivalShopBuyRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_021_ActicityFestivalShopBuyRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError("GSSubDealer_028_021_ActicityFestivalShopBuyRes 错误ID:" + _msg.getResultCode());
                return;
            }
            var _t_times = Singleton<ActivityMgr>.instance.shopBuyTimesList;
            if (_t_times != null && _msg.getIndex() >= 0 && _msg.getIndex() < _t_times.Count)
            {
                _t_times[_msg.getIndex()] = _msg.getBuyTimes();
            }
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_SHOP, null);
        }
    }
}
