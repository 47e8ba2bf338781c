/*
 * Handles the server's reply to a talent reset. A nonzero result code is logged and ends handling.
 * Otherwise the lord model resets the talent type named in the reply, and then one callback
 * message is broadcast.
 */
using ALBasicProtocolPack;
using GC2GS.p013_MainCityOp;

namespace SLGGame
{
    /// <summary>
    /// 重置天赋树的结果：该树的天赋回到 0 级，对应的天赋界面刷新
    /// </summary>
    public class GSSubDealer_013_004_ResetTalentRes : WCGSubDealer<GC2GS_013_004_ResetTalentRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_013_004_ResetTalentRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError("GSSubDealer_013_004_ResetTalentRes 错误ID:" + _msg.getResultCode());
                return;
            }
            Singleton<LordModel>.instance.ResetTalent(_msg.getTalentType());
            // The Lord talent type picks the strategy-skill callback, and every other type value
            // falls through to the economics-skill callback.
            SlgMsgSend.SendMsg(_msg.getTalentType() == (int)EnumTalentType.Lord
                ? SlgMsgType.RESET_PLAYERESTRATEGYSKILL_CALLBACK : SlgMsgType.RESET_PLAYERECONOMICSSKILL_CALLBACK);
        }
    }
}
