/*
 * Registers a newly placed building. It builds a model from the message and its BuildingInfo row,
 * then adds it to the map data, marks its terrain and creates its view. It then applies the
 * message's features, sets up capacity and bubble, re-sorts the upgrade list, and announces a
 * level change.
 */
using ALBasicProtocolPack;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 新建筑开始建造（等级 0，建造倒计时随后由计时器通知带来）：建模型、登记进地图、主城里建视图与气泡
    /// </summary>
    public class GSSubDealer_100_007_CreateSuccessNotify : WCGSubDealer<GC2GS_100_007_CreateSuccessNotify>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_007_CreateSuccessNotify _msg)
        {
            CityBuildModel _t_city = Singleton<CityBuildModel>.instance;
            GC2GS_BldgInfo _t_info = _msg.getBldg();
            // The config row is looked up by the message's building id, not by its uid.
            BaseBuildingModel _t_model = _t_city.CreateBuildingData(_t_info, BuildingInfoTable.BuildingInfosByKey(_t_info.getId()));
            _t_city.AddBuildingInMap(_t_model);
            Singleton<CityMapModel>.instance.SetMapTerrainInfo(_t_model);
            Singleton<CityBuildMgr>.instance.AddBuildingView(_t_model);
            _t_city.SetBuildingBehavior(_t_info.getFeature().ToArray(), _t_model);
            _t_city.InitResourcesCapacity(_t_model);
            _t_city.InitBuildingBubble(_t_model);
            _t_city.SortUpgradeList();
            SlgMsgSend.SendMsg(SlgMsgType.BUILDING_LEVEL_CHANGE, _t_model);
        }
    }
}
