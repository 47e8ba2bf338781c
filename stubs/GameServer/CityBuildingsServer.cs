// Stand-in for the game server's answers to the city's buildings (part city): a new building from the
// shop (003_001: its BuildingInfo row buildable, not yet built as often as the row allows, the castle's
// level it asks for, its cells free in an unlocked area, a free building queue and its cost; it stands at
// level 0 and is built in its level 1 row's time, then levels as an upgrade does).
using GC2GS;
using GC2GS.p003_BldgOp;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>
        /// Builds a new building: 0 started; 1 unknown or not buildable, 2 built as often as its row allows, 3 the
        /// castle's level too low, 4 its cells taken or outside an unlocked area, 5 the building queue full, 6 too few resources.
        /// </summary>
        private int _addBuilding(ServerSession _s, GC2GS_003_001_AddNewBldg _m)
        {
            PlayerCity _c = cityOf(_s.account);
            BuildingInfo? _known = _buildingInfo(_m.getId());
            if (!_known.HasValue || !_known.Value.BuildAble)
                return 1;
            BuildingInfo _ref = _known.Value;
            int _built = _c.buildings.FindAll(x => x.refId == _ref.Id).Count;
            if (_built >= (_ref.LimitShow ? _ref.RequireValueLength : 1))
                return 2;
            if (_ref.RequireType == EnumRequireType.MainCityLevel && _ref.RequireValueLength > 0)
            {
                CityBuilding _castle = _c.buildings.Find(x => _buildingType(x) == EnumBuildingType.Castle);
                if (_castle == null || _castle.level < _ref.RequireValue(0))
                    return 3;
            }
            if (!_c.unlockedAreas.Contains(_m.getMapId()) || _m.getPosX() < 0 || _m.getPosZ() < 0
                || _c.buildings.Exists(x => x.mapId == _m.getMapId() && _overlaps(x, _m.getPosX(), _m.getPosZ(), _ref)))
                return 4;
            if (_buildQueueFull(_s.account))
                return 5;
            for (int i = 0; i < _ref.BuildingCostLength; i++)
            {
                StructBuildingCost _cost = _ref.BuildingCost(i).Value;
                int? _have = _stock(_s.account, ItemTable.ItemsByKey(_cost.CostType).ItemType);
                if (_have.HasValue && _have.Value < _cost.CostNum)
                    return 6;
            }
            GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
            for (int i = 0; i < _ref.BuildingCostLength; i++)
            {
                StructBuildingCost _cost = _ref.BuildingCost(i).Value;
                EnumItemType _type = ItemTable.ItemsByKey(_cost.CostType).ItemType;
                if (!_stock(_s.account, _type).HasValue)
                    continue;
                _take(_s.account, _type, _cost.CostNum);
                _res.getItemList().Add(_itemInfo(_cost.CostType, _stock(_s.account, _type).Value));
            }
            if (_res.getItemList().Count > 0)
                _s.sendMes(_res);

            CityBuilding _b = new CityBuilding { uid = world.newId(), refId = _ref.Id, level = 0, mapId = _m.getMapId(), posX = _m.getPosX(), posZ = _m.getPosZ() };
            _c.buildings.Add(_b);
            GC2GS_100_007_CreateSuccessNotify _n = new GC2GS_100_007_CreateSuccessNotify();
            _n.setBldg(_bldgInfo(_b));
            _s.sendMes(_n);
            int _upgradeId = 10000 + _b.refId * 100 + 1;
            int _sec = BuildingUpgradeTable.ContainsKey(_upgradeId) ? BuildingUpgradeTable.BuildingUpgradesByKey(_upgradeId).CostTime : 0;
            _startUpgradeTimer(_s, _b, _sec, _sec);
            return 0;
        }

        private static BuildingInfo? _buildingInfo(int _id)
        {
            for (int i = 0; i < BuildingInfoTable.Count; i++)
                if (BuildingInfoTable.BuildingInfos(i).Id == _id)
                    return BuildingInfoTable.BuildingInfos(i);
            return null;
        }

        /// <summary>Whether a building of _ref placed at (_x, _z) would share a cell with _b.</summary>
        private static bool _overlaps(CityBuilding _b, int _x, int _z, BuildingInfo _ref)
        {
            BuildingInfo _other = _buildingInfo(_b.refId).Value;
            return _x < _b.posX + _other.SizeX && _b.posX < _x + _ref.SizeX && _z < _b.posZ + _other.SizeY && _b.posZ < _z + _ref.SizeY;
        }

        private void registerCityBuildings()
        {
            on<GC2GS_003_001_AddNewBldg>((s, m) =>
            {
                // the protocol has no answer of its own: a refused building gets none
                _addBuilding(s, m);
            });
        }
    }
}
