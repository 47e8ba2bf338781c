/*
 * Passes the whole select-target response to InsightEyeMgr.RecSpyTarget unchanged. Unlike most spy
 * dealers here, it hands over the message rather than one extracted info object.
 */
using ALBasicProtocolPack;
using GC2GS.p031_SpyOp;

namespace SLGGame
{
    /// <summary>
    /// 选择侦查目标的返回：目标的护盾、瞭望塔等级与侦查用时
    /// </summary>
    public class GSSubDealer_031_005_SelectSpyTargetRes : WCGSubDealer<GC2GS_031_005_SelectSpyTargetRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_031_005_SelectSpyTargetRes _msg)
        {
            Singleton<InsightEyeMgr>.instance.RecSpyTarget(_msg);
        }
    }
}
