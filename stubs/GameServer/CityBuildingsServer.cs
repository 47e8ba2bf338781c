// Stand-in for the game server's answers to the city's buildings: a new building from the
// shop (003_001: its BuildingInfo row buildable, not yet built as often as the row allows, the castle's
// level it asks for, its cells free in an unlocked area, a free building queue and its cost; it stands at
// level 0 and is built in its level 1 row's time, then levels as an upgrade does); each building's state
// in its feature bytes; the resource buildings' production (their BuildingResource row's speed a second,
// up to its capacity, nothing while upgrading) and its collection (003_011: while the player holds less
// of the resource than the warehouse, building 3, stores; gold always).
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;
using GC2GS.p003_BldgOp.Extra;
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

        /// <summary>A resource building's production banked so far and when it was banked, by building uid.</summary>
        private readonly Dictionary<long, KeyValuePair<double, DateTime>> _reserves = new Dictionary<long, KeyValuePair<double, DateTime>>();

        private static BuildingResource? _resourceRow(CityBuilding _b)
        {
            int _id = 10000 + _b.refId * 100 + _b.level;
            for (int i = 0; i < BuildingResourceTable.Count; i++)
                if (BuildingResourceTable.BuildingResources(i).Id == _id)
                    return BuildingResourceTable.BuildingResources(i);
            return null;
        }

        /// <summary>
        /// What the resource building holds now: what it banked, and while it is not upgrading its speed since, up to its
        /// capacity (it starts making when the server first looks at it).
        /// </summary>
        private double _reservesOf(CityBuilding _b)
        {
            KeyValuePair<double, DateTime> _banked;
            if (!_reserves.TryGetValue(_b.uid, out _banked))
                _reserves[_b.uid] = _banked = new KeyValuePair<double, DateTime>(0, DateTime.UtcNow);
            BuildingResource? _row = _resourceRow(_b);
            if (!_row.HasValue || _b.upgradeEnd != DateTime.MinValue)
                return _banked.Key;
            double _made = _banked.Key + _row.Value.ProductionSpeed * (DateTime.UtcNow - _banked.Value).TotalSeconds;
            return Math.Min(_made, Math.Max(_banked.Key, _row.Value.Capacity));
        }

        /// <summary>Banks what the building holds now (before its level or upgrade changes).</summary>
        private void _bankReserves(CityBuilding _b)
        {
            _reserves[_b.uid] = new KeyValuePair<double, DateTime>(_reservesOf(_b), DateTime.UtcNow);
        }

        /// <summary>What the player may store of a resource: the warehouse's capacity at its level (no warehouse, nothing).</summary>
        private int _storage(Account _a)
        {
            CityBuilding _warehouse = cityOf(_a).buildings.Find(x => x.refId == 3 && x.level > 0);
            if (_warehouse == null)
                return 0;
            int _id = 10000 + _warehouse.refId * 100 + _warehouse.level;
            for (int i = 0; i < BuildingWarehouseTable.Count; i++)
                if (BuildingWarehouseTable.BuildingWarehouses(i).Id == _id)
                    return BuildingWarehouseTable.BuildingWarehouses(i).Capacity;
            return 0;
        }

        private static EnumItemType? _resourceOf(EnumBuildingType? _type)
        {
            switch (_type)
            {
                case EnumBuildingType.GoldMine: return EnumItemType.Gold;
                case EnumBuildingType.Sawmill: return EnumItemType.Wood;
                case EnumBuildingType.Quarry: return EnumItemType.Stone;
                case EnumBuildingType.Smelt: return EnumItemType.Iron;
                case EnumBuildingType.Farm: return EnumItemType.Grain;
            }
            return null;
        }

        /// <summary>The building's state in its feature bytes, as its type's dealer reads them (none for the other types).</summary>
        private byte[] _featureOf(Account _a, CityBuilding _b)
        {
            EnumBuildingType? _type = _buildingType(_b);
            _AALProtocolStructure _feature = null;
            if (_type == EnumBuildingType.CityWall)
                return _wallFeature(_a, _b);
            if (_type == EnumBuildingType.Barracks || _type == EnumBuildingType.MagicBarracks || _type == EnumBuildingType.Hospital)
                _feature = _armyFeature(_a, _b, _type == EnumBuildingType.Hospital);
            if (_type == EnumBuildingType.Institute || _type == EnumBuildingType.PetSchool || _type == EnumBuildingType.Ordnance)
                _feature = _studyFeature(_a, _type);
            if (_resourceOf(_type).HasValue)
            {
                GC2GS_RsBldg_Feature _r = new GC2GS_RsBldg_Feature();
                _r.setPreRs((float)_reservesOf(_b));
                _feature = _r;
            }
            if (_feature == null)
                return new byte[0];
            ALProtocolBuf _buf = new ALProtocolBuf();
            _feature.writeBuf(_buf);
            return _buf.toArray();
        }

        /// <summary>The building again with its feature bytes (100_033), after its state changed.</summary>
        private void _sendBuilding(ServerSession _s, CityBuilding _b)
        {
            GC2GS_BldgInfo _info = _bldgInfo(_b);
            _info.getFeature().AddRange(_featureOf(_s.account, _b));
            GC2GS_100_033_BldgPositionNoticeRes _n = new GC2GS_100_033_BldgPositionNoticeRes();
            _n.getBldgs().Add(_info);
            _s.sendMes(_n);
        }

        /// <summary>
        /// Collects a resource building: false, and nothing collected, for an unknown building, one of another kind, or
        /// a resource (not gold) the player holds as much of as the warehouse stores.
        /// </summary>
        private bool _collect(ServerSession _s, long _uid)
        {
            CityBuilding _b = cityOf(_s.account).buildings.Find(x => x.uid == _uid);
            EnumItemType? _item = _b == null ? null : _resourceOf(_buildingType(_b));
            if (!_item.HasValue)
                return false;
            if (_item.Value != EnumItemType.Gold && _stock(_s.account, _item.Value) >= _storage(_s.account))
                return false;
            double _held = _reservesOf(_b);
            int _got = (int)_held;
            _reserves[_b.uid] = new KeyValuePair<double, DateTime>(_held - _got, DateTime.UtcNow);
            _take(_s.account, _item.Value, -_got);
            GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
            _res.getItemList().Add(_itemInfo((int)_item.Value, _stock(_s.account, _item.Value).Value));
            _s.sendMes(_res);
            _sendBuilding(_s, _b);
            return true;
        }

        private void registerCityBuildings()
        {
            on<GC2GS_003_011_GainRs>((s, m) => _collect(s, m.getBuildingUid()));
            on<GC2GS_003_001_AddNewBldg>((s, m) =>
            {
                // the protocol has no answer of its own: a refused building gets none
                _addBuilding(s, m);
            });
        }
    }
}
