/*
 * Handles the task-progress notice by passing the whole message unchanged to the task manager's
 * matching receive method; it adds no logic.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 任务进度变化
    /// </summary>
    public class GSSubDealer_100_030_UpdateTaskNoticeRes : WCGSubDealer<GC2GS_100_030_UpdateTaskNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_030_UpdateTaskNoticeRes _msg)
        {
            Singleton<TaskNewMgr>.instance.Recv_100_030_UpdateTaskNoticeRes(_msg);
        }
    }
}
