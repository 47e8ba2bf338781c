/*
 * Passes the activity altar info reply as a whole to the activity manager, which stores the
 * per-gate data; nothing is read or checked here.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 活动抽卡各门信息
    /// </summary>
    public class GSSubDealer_028_016_ActivityAltarInfoRes : WCGSubDealer<GC2GS_028_016_ActivityAltarInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_016_ActivityAltarInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_016_ActivityAltarInfoRes(_msg);
        }
    }
}
