/*
 * Passes the pub task list reply unchanged to the guild pub manager; replacing the stored list and
 * any window callback happen inside that manager.
 */
using ALBasicProtocolPack;
using GC2GS.p022_PubOp;

namespace SLGGame
{
    /// <summary>
    /// 公会酒馆任务列表：整表替换，回调打开的酒馆界面
    /// </summary>
    public class GSSubDealer_022_001_PubTaskListRes : WCGSubDealer<GC2GS_022_001_PubTaskListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_022_001_PubTaskListRes _msg)
        {
            Singleton<GuildPubMgr>.instance.Recv_022_001_PubTaskListRes(_msg);
        }
    }
}
