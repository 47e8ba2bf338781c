/*
 * Handles the conquer-task list notice by passing the whole message unchanged to the task
 * manager's matching receive method; it adds no logic.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 征服任务列表
    /// </summary>
    public class GSSubDealer_100_059_ConquerTaskListNoticeRes : WCGSubDealer<GC2GS_100_059_ConquerTaskListNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_059_ConquerTaskListNoticeRes _msg)
        {
            Singleton<TaskNewMgr>.instance.Recv_100_059_ConquerTaskListNoticeRes(_msg);
        }
    }
}
