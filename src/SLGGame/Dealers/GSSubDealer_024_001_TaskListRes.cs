/*
 * Passes the full task list message to TaskNewMgr's receive method unchanged; all storage of the
 * tasks happens in that manager, not here.
 */
using ALBasicProtocolPack;
using GC2GS.p024_TaskOp;

namespace SLGGame
{
    /// <summary>
    /// 任务列表（登录后服务器推送的全部任务）
    /// </summary>
    public class GSSubDealer_024_001_TaskListRes : WCGSubDealer<GC2GS_024_001_TaskListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_024_001_TaskListRes _msg)
        {
            Singleton<TaskNewMgr>.instance.Recv_024_001_TaskListRes(_msg);
        }
    }
}
