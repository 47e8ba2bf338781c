/*
 * Handles the activity-box notice by passing the whole message unchanged to the task manager's
 * matching receive method; it adds no logic of its own.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 活跃度宝箱变化
    /// </summary>
    public class GSSubDealer_100_031_UpdateActivityBoxNoticeRes : WCGSubDealer<GC2GS_100_031_UpdateActivityBoxNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_031_UpdateActivityBoxNoticeRes _msg)
        {
            Singleton<TaskNewMgr>.instance.Recv_100_031_UpdateActivityBoxNoticeRes(_msg);
        }
    }
}
