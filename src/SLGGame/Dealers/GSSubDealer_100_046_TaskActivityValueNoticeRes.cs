/*
 * Handles the activity-value notice by passing the whole message unchanged to the task manager's
 * matching receive method; it adds no logic.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 活跃度变化
    /// </summary>
    public class GSSubDealer_100_046_TaskActivityValueNoticeRes : WCGSubDealer<GC2GS_100_046_TaskActivityValueNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_046_TaskActivityValueNoticeRes _msg)
        {
            Singleton<TaskNewMgr>.instance.Recv_100_046_TaskActivityValueNoticeRes(_msg);
        }
    }
}
