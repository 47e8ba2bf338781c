/*
 * Forwards the festival shop purchase reply unchanged to the activity manager, which reads the
 * result and updates the shop state; this dealer checks nothing.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 节日商店购买
    /// </summary>
    public class GSSubDealer_028_021_ActicityFestivalShopBuyRes : WCGSubDealer<GC2GS_028_021_ActicityFestivalShopBuyRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_021_ActicityFestivalShopBuyRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_021_ActicityFestivalShopBuyRes(_msg);
        }
    }
}
