/*
 * Hands every pub task state update straight to the guild pub manager's receive method; this
 * dealer reads nothing from the message itself.
 */
using ALBasicProtocolPack;
using GC2GS.p022_PubOp;

namespace SLGGame
{
    /// <summary>
    /// 酒馆任务状态更新（开始、完成）
    /// </summary>
    public class GSSubDealer_022_004_PubTaskUpdateRes : WCGSubDealer<GC2GS_022_004_PubTaskUpdateRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_022_004_PubTaskUpdateRes _msg)
        {
            Singleton<GuildPubMgr>.instance.Recv_022_004_PubTaskUpdateRes(_msg);
        }
    }
}
