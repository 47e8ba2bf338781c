/*
 * Forwards the task cancel reply as a whole to the guild pub manager. No result code is checked
 * here, so failure handling lives in the manager.
 */
using ALBasicProtocolPack;
using GC2GS.p022_PubOp;

namespace SLGGame
{
    /// <summary>
    /// 取消酒馆任务的结果：成功时英雄不再在任务中
    /// </summary>
    public class GSSubDealer_022_003_PubTaskCancelRes : WCGSubDealer<GC2GS_022_003_PubTaskCancelRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_022_003_PubTaskCancelRes _msg)
        {
            Singleton<GuildPubMgr>.instance.Recv_022_003_PubTaskCancelRes(_msg);
        }
    }
}
