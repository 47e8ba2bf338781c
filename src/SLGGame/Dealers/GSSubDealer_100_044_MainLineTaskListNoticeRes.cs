/*
 * Handles the main-line task list notice by passing the whole message unchanged to the task
 * manager's matching receive method; it adds nothing.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 主线任务列表
    /// </summary>
    public class GSSubDealer_100_044_MainLineTaskListNoticeRes : WCGSubDealer<GC2GS_100_044_MainLineTaskListNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_044_MainLineTaskListNoticeRes _msg)
        {
            Singleton<TaskNewMgr>.instance.Recv_100_044_MainLineTaskListNoticeRes(_msg);
        }
    }
}
