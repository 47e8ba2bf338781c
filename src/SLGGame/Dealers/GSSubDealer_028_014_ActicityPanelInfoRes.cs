/*
 * Hands the activity panel info reply unchanged to the activity manager's receive method; all
 * panel data reading and any refresh of views happen there.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 活动面板信息
    /// </summary>
    public class GSSubDealer_028_014_ActicityPanelInfoRes : WCGSubDealer<GC2GS_028_014_ActicityPanelInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_014_ActicityPanelInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_014_ActicityPanelInfoRes(_msg);
        }
    }
}
