/*
 * Forwards the activity draw points info unchanged to the activity manager's receive method, which
 * stores the points; this dealer reads none of its fields.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 活动抽卡积分
    /// </summary>
    public class GSSubDealer_028_023_ActicityAltarScoreInfoRes : WCGSubDealer<GC2GS_028_023_ActicityAltarScoreInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_023_ActicityAltarScoreInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_023_ActicityAltarScoreInfoRes(_msg);
        }
    }
}
