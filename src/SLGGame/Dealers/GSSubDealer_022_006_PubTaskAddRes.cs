/*
 * Forwards each new pub task message unchanged to the guild pub manager, which adds the task and
 * updates any views.
 */
using ALBasicProtocolPack;
using GC2GS.p022_PubOp;

namespace SLGGame
{
    /// <summary>
    /// 酒馆新增任务（用卷轴、刷新）
    /// </summary>
    public class GSSubDealer_022_006_PubTaskAddRes : WCGSubDealer<GC2GS_022_006_PubTaskAddRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_022_006_PubTaskAddRes _msg)
        {
            Singleton<GuildPubMgr>.instance.Recv_022_006_PubTaskAddRes(_msg);
        }
    }
}
