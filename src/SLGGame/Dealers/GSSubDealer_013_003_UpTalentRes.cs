/*
 * Handles the talent upgrade reply: on a zero result code, LordModel gets the learned talent ids
 * and UPGRADE_TALENT_CALLBACK is sent; otherwise the code is logged and nothing changes.
 */
using ALBasicProtocolPack;
using GC2GS.p013_MainCityOp;

namespace SLGGame
{
    /// <summary>
    /// 升级天赋的结果：更新已学的天赋，天赋界面刷新（天赋点由道具数量的通知更新）
    /// </summary>
    public class GSSubDealer_013_003_UpTalentRes : WCGSubDealer<GC2GS_013_003_UpTalentRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_013_003_UpTalentRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError("GSSubDealer_013_003_UpTalentRes 错误ID:" + _msg.getResultCode());
                // Returning here keeps both the talent list update and the callback from running
                // on failure.
                return;
            }
            Singleton<LordModel>.instance.SetTalentList(_msg.getTalentIds());
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_TALENT_CALLBACK);
        }
    }
}
