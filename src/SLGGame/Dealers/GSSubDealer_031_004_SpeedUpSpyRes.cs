/*
 * Passes the spy info from a speed-up response to InsightEyeMgr.UpdateSpyOnInfo, so a sped-up spy
 * is refreshed through the same call as a new one.
 */
using ALBasicProtocolPack;
using GC2GS.p031_SpyOp;

namespace SLGGame
{
    /// <summary>
    /// 侦查加速的返回
    /// </summary>
    public class GSSubDealer_031_004_SpeedUpSpyRes : WCGSubDealer<GC2GS_031_004_SpeedUpSpyRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_031_004_SpeedUpSpyRes _msg)
        {
            Singleton<InsightEyeMgr>.instance.UpdateSpyOnInfo(_msg.getSpyInfo());
        }
    }
}
