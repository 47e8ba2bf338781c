/*
 * Unpacks the result code, setting type and value from a change-setting response. It passes all
 * three, result code first, to SettingMgr.OnChangeSettingRes.
 */
using ALBasicProtocolPack;
using GC2GS.p032_SettingOp;

namespace SLGGame
{
    /// <summary>
    /// 修改设置的返回
    /// </summary>
    public class GSSubDealer_032_001_ChangeSettingRes : WCGSubDealer<GC2GS_032_001_ChangeSettingRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_032_001_ChangeSettingRes _msg)
        {
            Singleton<SettingMgr>.instance.OnChangeSettingRes(_msg.getResultCode(), _msg.getType(), _msg.getValue());
        }
    }
}
