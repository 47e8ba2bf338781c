/*
 * Hands the festival exchange panel info reply as a whole to the activity manager's receive
 * method; the panel data and any result check are read there, not in this dealer.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 节日兑换面板信息
    /// </summary>
    public class GSSubDealer_028_018_ActicityFestivalExchangePanelInfoRes : WCGSubDealer<GC2GS_028_018_ActicityFestivalExchangePanelInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_018_ActicityFestivalExchangePanelInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_018_ActicityFestivalExchangePanelInfoRes(_msg);
        }
    }
}
