/*
 * Forwards the activity click reply unchanged to the activity manager, where any red-dot state is
 * updated; this dealer reads nothing itself.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 活动点击（红点）
    /// </summary>
    public class GSSubDealer_028_006_ActicityClickRes : WCGSubDealer<GC2GS_028_006_ActicityClickRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_006_ActicityClickRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_006_ActicityClickRes(_msg);
        }
    }
}
