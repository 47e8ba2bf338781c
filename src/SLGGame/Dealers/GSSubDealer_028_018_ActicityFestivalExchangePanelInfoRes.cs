using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 节日兑换面板：记下兑换表与各项已兑换次数，通知兑换界面
    /// </summary>
    public class GSSubDealer_028_018_ActicityFestivalExchangePanelInfoRes : WCGSubDealer<GC2GS_028_018_ActicityFestivalExchangePanelInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_018_ActicityFestivalExchangePanelInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.exchangeRefId = _msg.getRefId();
            Singleton<ActivityMgr>.instance.exchangedTimesList = _msg.getExchangedTimes();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_EXCHANGE, null);
        }
    }
}
