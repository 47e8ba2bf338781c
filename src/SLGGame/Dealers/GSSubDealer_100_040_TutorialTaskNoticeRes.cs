/*
 * Handles the tutorial-task notice by passing the whole message unchanged to the task manager's
 * matching receive method; it adds no logic.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 引导任务变化
    /// </summary>
    public class GSSubDealer_100_040_TutorialTaskNoticeRes : WCGSubDealer<GC2GS_100_040_TutorialTaskNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_040_TutorialTaskNoticeRes _msg)
        {
            Singleton<TaskNewMgr>.instance.Recv_100_040_TutorialTaskNoticeRes(_msg);
        }
    }
}
