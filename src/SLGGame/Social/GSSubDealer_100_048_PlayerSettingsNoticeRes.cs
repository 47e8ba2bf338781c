/*
 * Applies each setting in the message, in message order, through SettingMgr.OnChangeSettingRes
 * with a result code of 0. Only after every setting is applied does it pass the open push types to
 * OnPushSwitchLoad.
 */
using ALBasicProtocolPack;
using GC2GS;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 登录时服务器上的玩家设置与打开的推送类型
    /// </summary>
    public class GSSubDealer_100_048_PlayerSettingsNoticeRes : WCGSubDealer<GC2GS_100_048_PlayerSettingsNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_048_PlayerSettingsNoticeRes _msg)
        {
            for (int i = 0; i < _msg.getSettings().Count; i++)
            {
                GC2GS_SettingInfo _t_setting = _msg.getSettings()[i];
                Singleton<SettingMgr>.instance.OnChangeSettingRes(0, _t_setting.getType(), _t_setting.getValue());
            }
            Singleton<SettingMgr>.instance.OnPushSwitchLoad(_msg.getOpenPushTypes());
        }
    }
}
