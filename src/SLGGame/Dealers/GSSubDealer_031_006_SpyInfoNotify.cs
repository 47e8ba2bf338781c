/*
 * Passes each progress notice for one of our own spies to InsightEyeMgr.UpdateSpyOnInfo, the same
 * call that the start and speed-up responses use.
 */
using ALBasicProtocolPack;
using GC2GS.p031_SpyOp;

namespace SLGGame
{
    /// <summary>
    /// 我方侦查的进度（完成时结束）
    /// </summary>
    public class GSSubDealer_031_006_SpyInfoNotify : WCGSubDealer<GC2GS_031_006_SpyInfoNotify>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_031_006_SpyInfoNotify _msg)
        {
            Singleton<InsightEyeMgr>.instance.UpdateSpyOnInfo(_msg.getSpyInfo());
        }
    }
}
