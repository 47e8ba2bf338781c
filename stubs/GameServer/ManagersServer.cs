// Stand-in for the game server's answers to the managers' requests: each player's
// city (its areas and buildings, building upgrades with their costs and times from the ref data
// tables when they are loaded, as many at a time as the player's building queues), each player's items (sent after the city; a use takes them away and
// gives their effect, ItemEffectServer.cs; a buy-and-use takes the item's diamond price from the
// player's diamonds and gives the effect), the city wall's durability
// (CityWallServer.cs) and the allied teams garrisoned on each player's city wall (the owner told them as they arrive or
// leave, and at login, 100_037).
using System;
using System.Collections.Generic;
using System.Threading;
using GC2GS;
using ALBasicProtocolPack;
using GC2GS.p003_BldgOp;
using GC2GS.p003_BldgOp.Extra;
using GC2GS.p006_ItemOp;
using GC2GS.p012_GarrisonTeamOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>One building of a player's city.</summary>
    public class CityBuilding
    {
        public long uid;
        public int refId;
        public int level;
        public int mapId;
        public int posX, posZ;
        /// <summary>When the running upgrade ends (UTC); DateTime.MinValue when not upgrading.</summary>
        public DateTime upgradeEnd = DateTime.MinValue;
    }

    /// <summary>A player's city: the unlocked areas and the buildings.</summary>
    public class PlayerCity
    {
        public readonly List<int> unlockedAreas = new List<int>();
        public readonly List<CityBuilding> buildings = new List<CityBuilding>();
    }

    public partial class GameServer
    {
        /// <summary>A new player's city: area 1 unlocked, the castle (building 1) and the city wall (building 2) at level 1.</summary>
        public int[] startingAreas = { 1 };
        public int[][] startingBuildings = { new[] { 1, 1, 1, 10, 10 }, new[] { 2, 1, 1, 16, 10 } };
        /// <summary>Each player's city, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, PlayerCity> cities = new Dictionary<long, PlayerCity>();
        /// <summary>The running upgrade (or building) timer of each building, by building uid.</summary>
        private readonly Dictionary<long, Timer> _upgradeTimers = new Dictionary<long, Timer>();

        public PlayerCity cityOf(Account _a)
        {
            PlayerCity _c;
            if (cities.TryGetValue(_a.uid, out _c))
                return _c;
            cities[_a.uid] = _c = new PlayerCity();
            _c.unlockedAreas.AddRange(startingAreas);
            foreach (int[] _b in startingBuildings)
                _c.buildings.Add(new CityBuilding { uid = world.newId(), refId = _b[0], level = _b[1], mapId = _b[2], posX = _b[3], posZ = _b[4] });
            return _c;
        }

        /// <summary>A new player's items: item id and count.</summary>
        public int[][] startingItems = new int[0][];
        /// <summary>Each player's items (item id to count), by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, Dictionary<int, int>> items = new Dictionary<long, Dictionary<int, int>>();

        public Dictionary<int, int> itemsOf(Account _a)
        {
            Dictionary<int, int> _d;
            if (items.TryGetValue(_a.uid, out _d))
                return _d;
            items[_a.uid] = _d = new Dictionary<int, int>();
            foreach (int[] _i in startingItems)
                _d[_i[0]] = _i[1];
            _initialItems(_a, _d);
            return _d;
        }

        private static GC2GS_ItemInfo _itemInfo(int _id, int _count)
        {
            GC2GS_ItemInfo _i = new GC2GS_ItemInfo();
            _i.setItemId(_id);
            _i.setQuanity(_count);
            return _i;
        }

        /// <summary>The player's items, sent after the city.</summary>
        private void _sendItems(ServerSession _s)
        {
            GC2GS_100_002_GainNewItemNotice _n = new GC2GS_100_002_GainNewItemNotice();
            foreach (KeyValuePair<int, int> _i in itemsOf(_s.account))
                _n.getItemList().Add(_itemInfo(_i.Key, _i.Value));
            _s.sendMes(_n);
        }

        private static GC2GS_BldgInfo _bldgInfo(CityBuilding _b)
        {
            GC2GS_BldgInfo _i = new GC2GS_BldgInfo();
            _i.setUid(_b.uid);
            _i.setId(_b.refId);
            _i.setLevel(_b.level);
            _i.setMapId(_b.mapId);
            _i.setPosX(_b.posX);
            _i.setPosZ(_b.posZ);
            return _i;
        }

        /// <summary>The city's areas and buildings, then the items, sent after the player info.</summary>
        private void _sendCity(ServerSession _s)
        {
            PlayerCity _c = cityOf(_s.account);
            GC2GS_100_034_AreaListNoticeRes _areas = new GC2GS_100_034_AreaListNoticeRes();
            foreach (int _id in _c.unlockedAreas)
            {
                GC2GS_AreaInfo _a = new GC2GS_AreaInfo();
                _a.setAreaId(_id);
                _a.setState((int)CityMapUnlockState.Unlock);
                _areas.getAreas().Add(_a);
            }
            _s.sendMes(_areas);
            GC2GS_100_033_BldgPositionNoticeRes _bldgs = new GC2GS_100_033_BldgPositionNoticeRes();
            foreach (CityBuilding _b in _c.buildings)
            {
                GC2GS_BldgInfo _i = _bldgInfo(_b);
                _i.getFeature().AddRange(_featureOf(_s.account, _b));
                _bldgs.getBldgs().Add(_i);
            }
            _s.sendMes(_bldgs);
            _sendItems(_s);
            _sendSoldiers(_s);
            _sendWallTimer(_s);
        }

        /// <summary>
        /// The wall's feature bytes: its durability now (CityWallServer.cs: whole, as the WallDoc row of its level
        /// gives it, unless a fight damaged it) and its tower (CityWallServer.cs).
        /// </summary>
        private byte[] _wallFeature(Account _a, CityBuilding _b)
        {
            GC2GS_CityWall_Feature _f = new GC2GS_CityWall_Feature();
            _f.setWallBlood(_wallDurable(_a, _b));
            _f.setTowerId(_towerOf(_a));
            ALProtocolBuf _buf = new ALProtocolBuf();
            _f.writeBuf(_buf);
            return _buf.toArray();
        }

        /// <summary>The account's stock of a resource item type, or null for items the stand-in does not keep.</summary>
        private static int? _stock(Account _a, EnumItemType _type)
        {
            switch (_type)
            {
                case EnumItemType.Gold: return _a.gold;
                case EnumItemType.Wood: return _a.wood;
                case EnumItemType.Stone: return _a.stone;
                case EnumItemType.Iron: return _a.iron;
                case EnumItemType.Grain: return _a.grain;
                case EnumItemType.GuildCurrency: return _a.guildCurrency;
                case EnumItemType.Medal: return _a.medal;
                default: return null;
            }
        }

        private static void _take(Account _a, EnumItemType _type, int _num)
        {
            switch (_type)
            {
                case EnumItemType.Gold: _a.gold -= _num; break;
                case EnumItemType.Wood: _a.wood -= _num; break;
                case EnumItemType.Stone: _a.stone -= _num; break;
                case EnumItemType.Iron: _a.iron -= _num; break;
                case EnumItemType.Grain: _a.grain -= _num; break;
                case EnumItemType.GuildCurrency: _a.guildCurrency -= _num; break;
                case EnumItemType.Medal: _a.medal -= _num; break;
            }
        }

        /// <summary>The city's building queue is full: as many buildings upgrading (or being built) as the player has queues.</summary>
        private bool _buildQueueFull(Account _a)
        {
            return cityOf(_a).buildings.FindAll(x => x.upgradeEnd != DateTime.MinValue).Count >= _a.buildQueueNum;
        }

        /// <summary>
        /// Starts an upgrade: 1 unknown building, 2 already upgrading, 3 max level (no upgrade row),
        /// 4 not enough resources, 5 the building queue full, 6 not enough diamonds. The cost is taken at once; the level rises
        /// when the row's time is over, or at once (_instantly) for the diamonds of its time, as the client quotes them.
        /// </summary>
        private int _upgrade(ServerSession _s, long _uid, bool _instantly)
        {
            CityBuilding _b = cityOf(_s.account).buildings.Find(x => x.uid == _uid);
            if (_b == null)
                return 1;
            if (_b.upgradeEnd != DateTime.MinValue)
                return 2;
            if (!_instantly && _buildQueueFull(_s.account))
                return 5;
            int _upgradeId = 10000 + _b.refId * 100 + _b.level;
            if (!BuildingUpgradeTable.ContainsKey(_upgradeId))
                return 3;
            BuildingUpgrade _row = BuildingUpgradeTable.BuildingUpgradesByKey(_upgradeId);
            GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
            for (int i = 0; i < _row.BuildingUpgradeCostLength; i++)
            {
                StructBuildingUpgradeCost _cost = _row.BuildingUpgradeCost(i).Value;
                int? _have = _stock(_s.account, ItemTable.ItemsByKey(_cost.CostType).ItemType);
                if (_have.HasValue && _have.Value < _cost.CostNum)
                    return 4;
            }
            int _price = _instantly ? _timePrice(_s.account, PriceExchangeType.BuildingUpgradePriceExchange, _row.CostTime) : 0;
            if (_s.account.diamondFree < _price)
                return 6;
            for (int i = 0; i < _row.BuildingUpgradeCostLength; i++)
            {
                StructBuildingUpgradeCost _cost = _row.BuildingUpgradeCost(i).Value;
                EnumItemType _type = ItemTable.ItemsByKey(_cost.CostType).ItemType;
                if (!_stock(_s.account, _type).HasValue)
                    continue;
                _take(_s.account, _type, _cost.CostNum);
                GC2GS_ItemInfo _item = new GC2GS_ItemInfo();
                _item.setItemId(_cost.CostType);
                _item.setQuanity(_stock(_s.account, _type).Value);
                _res.getItemList().Add(_item);
            }
            if (_res.getItemList().Count > 0)
                _s.sendMes(_res);
            if (_instantly)
            {
                _s.account.diamondFree -= _price;
                if (_price > 0)
                    _s.sendMes(_freeDiamondNotice(_s.account));
                _finishUpgrade(_s, _b);
                return 0;
            }

            _startUpgradeTimer(_s, _b, _row.CostTime, _row.CostTime);
            return 0;
        }

        /// <summary>The building's upgrade timer, as the client keeps it (100_028): _remain of _total seconds left.</summary>
        private static void _sendUpgradeTimer(ServerSession _s, CityBuilding _b, int _remain, int _total)
        {
            GC2GS_TimerInfo _timer = new GC2GS_TimerInfo();
            _timer.setTimerType((int)TimerTypeEnum.BLDG_UPGRADE);
            _timer.setObjectId(_b.uid);
            _timer.setRemainSec(_remain);
            _timer.setTotalTm(_total);
            GC2GS_100_028_TimerInfoNoticeRes _timers = new GC2GS_100_028_TimerInfoNoticeRes();
            _timers.getTimers().Add(_timer);
            _s.sendMes(_timers);
        }

        /// <summary>
        /// The building's upgrade (or building) runs _remain more seconds of _total: the client is told, and the level
        /// rises at its end. A timer already running for the building is replaced.
        /// </summary>
        private void _startUpgradeTimer(ServerSession _s, CityBuilding _b, int _remain, int _total)
        {
            _stopUpgradeTimer(_b);
            _bankReserves(_b);
            _b.upgradeEnd = DateTime.UtcNow.AddSeconds(_remain);
            _sendUpgradeTimer(_s, _b, _remain, _total);
            Timer _t = null;
            _t = new Timer(_ =>
            {
                lock (world)
                {
                    Timer _cur;
                    if (_upgradeTimers.TryGetValue(_b.uid, out _cur) && _cur == _t)
                    {
                        _upgradeTimers.Remove(_b.uid);
                        _finishUpgrade(_s, _b);
                    }
                }
                _t.Dispose();
            });
            _upgradeTimers[_b.uid] = _t;
            _t.Change(Math.Max(0, _remain) * 1000, Timeout.Infinite);
        }

        private void _stopUpgradeTimer(CityBuilding _b)
        {
            Timer _t;
            if (_upgradeTimers.TryGetValue(_b.uid, out _t))
            {
                _upgradeTimers.Remove(_b.uid);
                _t.Dispose();
            }
        }

        private void _finishUpgrade(ServerSession _s, CityBuilding _b)
        {
            _stopUpgradeTimer(_b);
            _bankReserves(_b);
            _b.level++;
            _b.upgradeEnd = DateTime.MinValue;
            GC2GS_100_001_UpgradeSuccessNotify _r = new GC2GS_100_001_UpgradeSuccessNotify();
            _r.setBldg(_bldgInfo(_b));
            _s.sendMes(_r);
            // what the building holds at its new level (a new ordnance's apparatuses)
            if (_featureOf(_s.account, _b).Length > 0)
                _sendBuilding(_s, _b);
            _buildingUpgraded(_s, _b);
            _tasksProgressed(_s);
            _buildingDeed(_s, _b);
            _helpJobEnded(_s.account, AcceleratedConstruction.Building, _b.uid);
        }

        /// <summary>Allied teams garrisoned on each player's wall, by the wall owner's uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, List<GC2GS_GarrisonUserInfo>> wallGarrisons = new Dictionary<long, List<GC2GS_GarrisonUserInfo>>();

        private List<GC2GS_GarrisonUserInfo> _garrisonsOf(long _uid)
        {
            List<GC2GS_GarrisonUserInfo> _list;
            if (!wallGarrisons.TryGetValue(_uid, out _list))
                wallGarrisons[_uid] = _list = new List<GC2GS_GarrisonUserInfo>();
            return _list;
        }

        /// <summary>The wall's owner, if online, is told the allied teams garrisoned there now (100_037).</summary>
        private void _sendWallGarrisons(long _uid)
        {
            ServerSession _s = _sessionOf(_uid);
            if (_s == null)
                return;
            GC2GS_100_037_GarrisonInfoNoticeRes _n = new GC2GS_100_037_GarrisonInfoNoticeRes();
            _n.setGarrisonList(new List<GC2GS_GarrisonUserInfo>(_garrisonsOf(_uid)));
            _s.sendMes(_n);
        }

        private void registerManagers()
        {
            on<GC2GS_003_002_UpgradeBldg>((s, m) =>
            {
                GC2GS_003_002_UpgradeBldgRes _r = new GC2GS_003_002_UpgradeBldgRes();
                _r.setBldgUid(m.getBldgUid());
                _r.setResultCode(_upgrade(s, m.getBldgUid(), m.getType() == 1));
                s.sendMes(_r);
            });
            on<GC2GS_006_001_ItemUse>((s, m) =>
            {
                // a use takes the items away, tells how many are left and gives their effect; a use of
                // more than the player has is ignored
                Dictionary<int, int> _d = itemsOf(s.account);
                int _have;
                if (m.getNum() <= 0 || !_d.TryGetValue(m.getItemId(), out _have) || _have < m.getNum())
                    return;
                _have -= m.getNum();
                if (_have == 0)
                    _d.Remove(m.getItemId());
                else
                    _d[m.getItemId()] = _have;
                GC2GS_100_006_DeleteItemNotice _n = new GC2GS_100_006_DeleteItemNotice();
                _n.getItemList().Add(_itemInfo(m.getItemId(), _have));
                s.sendMes(_n);
                _applyItem(s, m.getItemId(), m.getNum());
            });
            on<GC2GS_006_002_ItemBuyToUse>((s, m) =>
            {
                // buys the items with diamonds and uses them at once (the items never reach the bag);
                // tells the diamonds left and gives their effect. Needs the item table for the price;
                // an unknown item or too few diamonds is ignored
                if (m.getNum() <= 0 || !ItemTable.ContainsKey(m.getItemId()))
                    return;
                int _cost = ItemTable.ItemsByKey(m.getItemId()).DiamondPrice * m.getNum();
                if (s.account.diamondFree < _cost)
                    return;
                s.account.diamondFree -= _cost;
                for (int i = 0; i < ItemTable.Count; i++)
                    if (ItemTable.Items(i).ItemType == EnumItemType.Diamond_S)
                    {
                        GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
                        _res.getItemList().Add(_itemInfo(ItemTable.Items(i).Id, s.account.diamondFree));
                        s.sendMes(_res);
                        break;
                    }
                _applyItem(s, m.getItemId(), m.getNum());
            });
            on<GC2GS_012_001_GetGarrisonList>((s, m) =>
            {
                GC2GS_012_001_GetGarrisonListRes _r = new GC2GS_012_001_GetGarrisonListRes();
                _r.setGarrisonList(new List<GC2GS_GarrisonUserInfo>(_garrisonsOf(s.account.uid)));
                s.sendMes(_r);
            });
            on<GC2GS_012_003_TeamRepatriated>((s, m) =>
            {
                // the team goes home; a team no longer on the wall answers 1
                GC2GS_012_003_TeamRepatriatedRes _r = new GC2GS_012_003_TeamRepatriatedRes();
                int _n = _garrisonsOf(s.account.uid).RemoveAll(g => g.getUid() == m.getUid() && g.getTeamId() == m.getTeamId());
                _r.setResultCode(_n > 0 ? 0 : 1);
                if (_n > 0)
                    _repatriated(m.getUid(), m.getTeamId());
                s.sendMes(_r);
                if (_n > 0)
                    _sendWallGarrisons(s.account.uid);
            });
        }
    }
}
