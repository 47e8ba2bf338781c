/*
 * Handles the limited-rank notice by passing the whole message unchanged to the activity manager's
 * matching receive method; it adds no logic.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 限时排行（狩猎活动）的积分与排名变化
    /// </summary>
    public class GSSubDealer_100_045_LimitRankInfoNoticeRes : WCGSubDealer<GC2GS_100_045_LimitRankInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_045_LimitRankInfoNoticeRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_100_045_LimitRankInfoNoticeRes(_msg);
        }
    }
}
