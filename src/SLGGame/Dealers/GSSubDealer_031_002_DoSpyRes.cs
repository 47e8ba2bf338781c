/*
 * Takes the spy info from a start-spying response and hands it to InsightEyeMgr.UpdateSpyOnInfo,
 * the same entry point the speed-up and progress dealers use.
 */
using ALBasicProtocolPack;
using GC2GS.p031_SpyOp;

namespace SLGGame
{
    /// <summary>
    /// 开始侦查的返回：新的侦查
    /// </summary>
    public class GSSubDealer_031_002_DoSpyRes : WCGSubDealer<GC2GS_031_002_DoSpyRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_031_002_DoSpyRes _msg)
        {
            Singleton<InsightEyeMgr>.instance.UpdateSpyOnInfo(_msg.getSpyInfo());
        }
    }
}
