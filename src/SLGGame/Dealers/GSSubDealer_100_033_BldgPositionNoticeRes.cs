/*
 * Brings the client's city buildings in line with the server list. For each entry it finds the
 * model by server uid. Unknown buildings get a new model that is registered in the map. Known ones
 * have their old terrain cells reset and their data updated. It then marks terrain cells once the
 * map's cells exist, adds the view and applies the feature data. After the loop it runs the
 * city-wide building init and the arms-building count.
 */
using ALBasicProtocolPack;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 城内全部建筑（登录后与建筑移动后下发）：新的建筑建模型并登记进地图（主城已建好时建视图），已有的更新数据，再解析各自的行为数据
    /// </summary>
    public class GSSubDealer_100_033_BldgPositionNoticeRes : WCGSubDealer<GC2GS_100_033_BldgPositionNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_033_BldgPositionNoticeRes _msg)
        {
            CityBuildModel _t_city = Singleton<CityBuildModel>.instance;
            for (int i = 0; i < _msg.getBldgs().Count; i++)
            {
                GC2GS_BldgInfo _t_info = _msg.getBldgs()[i];
                BuildingInfo _t_ref = BuildingInfoTable.BuildingInfosByKey(_t_info.getId());
                // The lookup uses the server uid, not the config id, so two buildings that share a
                // config id stay separate.
                BaseBuildingModel _t_model = _findBuilding(_t_info.getUid());
                if (_t_model == null)
                {
                    _t_model = _t_city.CreateBuildingData(_t_info, _t_ref);
                    _t_city.AddBuildingInMap(_t_model);
                }
                else
                {
                    // 地图格子要等主城地图加载后才有
                    if (Singleton<CityMapModel>.instance.GetMapInfoByMapId(_t_model.MapId)?.MapTerrains != null)
                        Singleton<CityMapModel>.instance.ResetTerrainData(_t_model);
                    _t_city.ReSetBuildingData(_t_info, _t_ref, _t_model);
                }
                // The terrain check is repeated after the branch because a newly created model
                // skipped the reset; cells are marked only while the map's terrain is loaded.
                if (Singleton<CityMapModel>.instance.GetMapInfoByMapId(_t_model.MapId)?.MapTerrains != null)
                    Singleton<CityMapModel>.instance.SetMapTerrainInfo(_t_model);
                Singleton<CityBuildMgr>.instance.AddBuildingView(_t_model);
                _t_city.SetBuildingBehavior(_t_info.getFeature().ToArray(), _t_model);
            }
            // These run once, after all entries, so the whole-city steps see the complete building
            // set.
            _t_city.InitBuilding();
            _t_city.RefreshArmsBuildingRuningCount();
        }

        /// <summary>
        /// Scans every known model and returns the first one with a matching uid, or null, which
        /// the caller treats as a new building.
        /// </summary>
        private static BaseBuildingModel _findBuilding(long _uid)
        {
            foreach (BaseBuildingModel _t_model in Singleton<CityBuildModel>.instance.GetBuildingInfo())
            {
                if (_t_model.BuildingUid == _uid)
                    return _t_model;
            }
            return null;
        }
    }
}
