/*
 * Passes the whole spy-info response to the InsightEyeMgr singleton's RecSpyInfo. The dealer reads
 * no field itself and keeps no state.
 */
using ALBasicProtocolPack;
using GC2GS.p031_SpyOp;

namespace SLGGame
{
    /// <summary>
    /// 侦查信息：我方进行中的侦查与正在侦查我方的
    /// </summary>
    public class GSSubDealer_031_001_SpyInfoRes : WCGSubDealer<GC2GS_031_001_SpyInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_031_001_SpyInfoRes _msg)
        {
            Singleton<InsightEyeMgr>.instance.RecSpyInfo(_msg);
        }
    }
}
