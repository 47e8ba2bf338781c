/*
 * Unpacks the result code, push type and open flag, and passes them to the settings manager, which
 * handles both success and failure; this dealer filters nothing.
 */
using ALBasicProtocolPack;
using GC2GS.p029_JPushOp;

namespace SLGGame
{
    /// <summary>
    /// 修改推送开关的返回
    /// </summary>
    public class GSSubDealer_029_002_JPushSwitchSettingRes : WCGSubDealer<GC2GS_029_002_JPushSwitchSettingRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_029_002_JPushSwitchSettingRes _msg)
        {
            Singleton<SettingMgr>.instance.OnPushSwitchSettingRes(_msg.getResultCode(), _msg.getType(), _msg.getIsOpen());
        }
    }
}
