/*
 * Applies a finished apparatus upgrade. The message id names a config row, and that row's AppType
 * finds the held apparatus of the same kind. If none is held, a new item is created from the id
 * and added; otherwise the held item levels up to that id. Then the running count is refreshed,
 * recommended tasks are re-picked, and the ordnance building is sent with the callback.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 机关武备升级完成：id 为升级后那一级的配置（ArmyApparatus），同种武备换成这一级并移出升级队列
    /// （还没有这种武备时加入），刷新兵器工厂气泡与界面
    /// </summary>
    public class GSSubDealer_100_018_ApparatusUpSucNoticeRes : WCGSubDealer<GC2GS_100_018_ApparatusUpSucNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_018_ApparatusUpSucNoticeRes _msg)
        {
            ArmyApparatus _t_doc = ArmyApparatusTable.ArmyApparatussByKey(_msg.getId());
            ApparatusItemModel _t_item = Singleton<ApparatusModel>.instance.GetApparatusByType((int)_t_doc.AppType);
            if (_t_item == null)
            {
                _t_item = new ApparatusItemModel(_msg.getId());
                Singleton<ApparatusModel>.instance.AddApparatus(_t_item);
            }
            else
            {
                _t_item.LevelUp(_msg.getId());
            }

            BaseBuildingModel _t_ordnance = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Ordnance);
            Singleton<CityBuildModel>.instance.RefreshArmsBuildingRuningCount();
            Singleton<TaskNewMgr>.instance.SelectFitRecommonTask();
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, _t_ordnance);
        }
    }
}
