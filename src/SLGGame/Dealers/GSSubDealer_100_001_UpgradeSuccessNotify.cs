/*
 * Applies a finished building upgrade to the city model. It finds the building by uid and rewrites
 * its data from the message, keeping its existing RefData. It then zeroes both upgrade timers,
 * takes the building out of the upgrade list and re-sorts it, and rebuilds its bubble. Last it
 * sends level-change and then upgrade-callback messages.
 */
using ALBasicProtocolPack;
using GC2GS;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 建筑升级完成：更新等级，移出升级队列，气泡换成升级后的状态，通知等级变化
    /// </summary>
    public class GSSubDealer_100_001_UpgradeSuccessNotify : WCGSubDealer<GC2GS_100_001_UpgradeSuccessNotify>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_001_UpgradeSuccessNotify _msg)
        {
            CityBuildModel _t_city = Singleton<CityBuildModel>.instance;
            GC2GS_BldgInfo _t_info = _msg.getBldg();
            BaseBuildingModel _t_model = _t_city.GetBuildingInfoByUId(_t_info.getUid());
            // An unknown uid is ignored, so no message is sent.
            if (_t_model == null)
                return;
            _t_city.ReSetBuildingData(_t_info, _t_model.RefData, _t_model);
            _t_model.SetUpgradeTime(0);
            _t_model.SetUpgradeTotalTime(0);
            _t_city.RemoveUpgradeInfo(_t_model);
            _t_city.SortUpgradeList();
            _t_city.CreateBuildingBubble(_t_model);
            SlgMsgSend.SendMsg(SlgMsgType.BUILDING_LEVEL_CHANGE, _t_model);
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, _t_model);
        }
    }
}
