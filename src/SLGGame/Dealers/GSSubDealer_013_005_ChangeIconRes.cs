/*
 * Handles a head-icon change reply. On result code 0, the character manager stores the new icon id
 * and a callback message is broadcast. Any other code is only logged.
 */
using ALBasicProtocolPack;
using GC2GS.p013_MainCityOp;

namespace SLGGame
{
    /// <summary>
    /// 更换头像的结果：记下新头像，玩家信息界面刷新头像
    /// </summary>
    public class GSSubDealer_013_005_ChangeIconRes : WCGSubDealer<GC2GS_013_005_ChangeIconRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_013_005_ChangeIconRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError("GSSubDealer_013_005_ChangeIconRes 错误ID:" + _msg.getResultCode());
                return;
            }
            // The id is stored before the broadcast, so anything reacting to the message at once
            // reads the new icon.
            Singleton<CharacterMgr>.instance.SetHeadId(_msg.getIconId());
            SlgMsgSend.SendMsg(SlgMsgType.RECHANGE_HEADICON_CALLBACK);
        }
    }
}
