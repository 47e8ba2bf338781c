/*
 * Passes the activity guild rank list reply as a whole to the activity manager. An empty or failed
 * list is handled there, since nothing is read here.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 活动军团排行
    /// </summary>
    public class GSSubDealer_028_024_ActicityGuildRankRes : WCGSubDealer<GC2GS_028_024_ActicityGuildRankRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_024_ActicityGuildRankRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_024_ActicityGuildRankRes(_msg);
        }
    }
}
