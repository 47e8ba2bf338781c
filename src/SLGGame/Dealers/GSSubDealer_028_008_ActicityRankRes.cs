/*
 * Forwards the activity rank list reply unchanged to the activity manager. An empty or failed list
 * is handled there, since nothing is read here.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 活动排行
    /// </summary>
    public class GSSubDealer_028_008_ActicityRankRes : WCGSubDealer<GC2GS_028_008_ActicityRankRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_008_ActicityRankRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_008_ActicityRankRes(_msg);
        }
    }
}
