/*
 * Passes the info from a notice that someone is spying on us to InsightEyeMgr.UpdateSpiedOnInfo.
 * This path is separate from the one for our own outgoing spies.
 */
using ALBasicProtocolPack;
using GC2GS.p031_SpyOp;

namespace SLGGame
{
    /// <summary>
    /// 有人侦查我方（剩余时间为 0 时结束）
    /// </summary>
    public class GSSubDealer_031_003_SpiedInfoNotify : WCGSubDealer<GC2GS_031_003_SpiedInfoNotify>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_031_003_SpiedInfoNotify _msg)
        {
            Singleton<InsightEyeMgr>.instance.UpdateSpiedOnInfo(_msg.getSpiedInfo());
        }
    }
}
