/*
 * Reads only the list of enabled push types from the reply and hands it to the settings manager's
 * OnPushSwitchLoad; no result code is checked here.
 */
using ALBasicProtocolPack;
using GC2GS.p029_JPushOp;

namespace SLGGame
{
    /// <summary>
    /// 推送开关列表
    /// </summary>
    public class GSSubDealer_029_001_JPushSwitchLoadRes : WCGSubDealer<GC2GS_029_001_JPushSwitchLoadRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_029_001_JPushSwitchLoadRes _msg)
        {
            Singleton<SettingMgr>.instance.OnPushSwitchLoad(_msg.getOpenTypes());
        }
    }
}
