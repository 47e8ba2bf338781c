/*
 * Handles the reply to an upgrade request. On success it looks up the building by uid, creates its
 * bubble and sends UPGRADE_BUILDING_CALLBACK with the building model as payload; the building menu
 * listens for this message to rebuild its buttons.
 */
using ALBasicProtocolPack;
using GC2GS.p003_BldgOp;

namespace SLGGame
{
    /// <summary>
    /// 建筑升级请求的结果：失败时提示；成功时倒计时已由计时器通知带来，通知界面刷新
    /// </summary>
    public class GSSubDealer_003_002_UpgradeBldgRes : WCGSubDealer<GC2GS_003_002_UpgradeBldgRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_003_002_UpgradeBldgRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError("GSSubDealer_003_002_UpgradeBldgRes 升级失败，错误ID:" + _msg.getResultCode());
                return;
            }
            BaseBuildingModel _t_model = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(_msg.getBldgUid());
            Singleton<CityBuildModel>.instance.CreateBuildingBubble(_t_model);
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, _t_model);
        }
    }
}
