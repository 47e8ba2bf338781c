/*
 * Passes the festival shop panel info reply as a whole to the activity manager's receive method.
 * All reading of the goods and their state happens in that manager.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 节日商店面板信息
    /// </summary>
    public class GSSubDealer_028_020_ActicityFestivalShopPanelInfoRes : WCGSubDealer<GC2GS_028_020_ActicityFestivalShopPanelInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_020_ActicityFestivalShopPanelInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_020_ActicityFestivalShopPanelInfoRes(_msg);
        }
    }
}
