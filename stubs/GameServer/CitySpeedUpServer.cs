// Stand-in for the game server's speed-ups and cancels of the city's queues: a timer's speed-up
// is free while what is left is within the player's free time (its VIP level's vipFreeSpeedUpTime), else
// paid in free diamonds by TimePriceExchange (as the client prices it: a building's, science's, astrology's,
// apparatus's or pub task's time beyond the free time, the others' whole time left, a row's Price a minute
// from its MinValue, plus its AddUpValue), or shortened by speed-up items (their SpeedUp row's seconds, of
// the general kind or the queue's own), taken from the player's items. A building's upgrade is sped up
// (003_004) and cancelled (003_005: its whole cost given back; a building still being built is not).
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p003_BldgOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>The seconds left that the player may finish for free: its VIP level's vipFreeSpeedUpTime.</summary>
        private int _freeTime(Account _a)
        {
            int _vip = growthOf(_a).vipLevel;
            for (int i = 0; i < VipTable.Count; i++)
            {
                Vip _row = VipTable.Vips(i);
                if (_row.VipLv != _vip)
                    continue;
                for (int j = 0; j < _row.VipPrivilegeTypeLength; j++)
                    if (_row.VipPrivilegeType(j) == "vipFreeSpeedUpTime")
                        return (int)_row.VipPrivilegeValue(j);
            }
            return 0;
        }

        /// <summary>
        /// The diamonds that finish _seconds of a _type at once, as the client quotes them (PriceExchangeMgr): the player's
        /// free time off for the kinds it takes it off, then by the TimePriceExchange row whose range holds the rest (none: 0).
        /// </summary>
        private int _timePrice(Account _a, PriceExchangeType _type, int _seconds)
        {
            switch (_type)
            {
                case PriceExchangeType.BuildingCreatePriceExchange:
                case PriceExchangeType.BuildingUpgradePriceExchange:
                case PriceExchangeType.SciencePriceExchange:
                case PriceExchangeType.AstrologyPriceExchange:
                case PriceExchangeType.ApparatusPriceExchange:
                case PriceExchangeType.PubTaskExchange:
                    _seconds -= _freeTime(_a);
                    break;
            }
            if (_seconds <= 0)
                return 0;
            for (int i = 0; i < TimePriceExchangeTable.Count; i++)
            {
                TimePriceExchange _row = TimePriceExchangeTable.TimePriceExchanges(i);
                if (_seconds >= _row.MinValue && _seconds <= _row.MaxValue)
                    return (int)Math.Ceiling((_seconds - _row.MinValue + 1) / 60.0f * _row.Price + _row.AddUpValue);
            }
            return 0;
        }

        /// <summary>
        /// Speeds up a timer with _remain seconds left: speed type 1 finishes it (free within the free time, else for
        /// diamonds, priced as _price), 2 uses _num of the item _itemId (a speed-up item of the general kind or of _kind). The seconds left
        /// after it (0 when finished); -1, and nothing taken, when refused: too few diamonds or items, or an item that
        /// speeds up something else.
        /// </summary>
        private int _speedUp(ServerSession _s, int _remain, int _speedType, int _itemId, int _num, EnumSpeedUpType _kind, PriceExchangeType _price)
        {
            Account _a = _s.account;
            if (_speedType == 1)
            {
                if (_remain <= _freeTime(_a))
                    return 0;
                int _diamonds = _timePrice(_a, _price, _remain);
                if (_a.diamondFree < _diamonds)
                    return -1;
                _a.diamondFree -= _diamonds;
                _s.sendMes(_freeDiamondNotice(_a));
                return 0;
            }
            // a single item's use may come with no count
            _num = Math.Max(1, _num);
            Dictionary<int, int> _items = itemsOf(_a);
            int _have;
            if (!_items.TryGetValue(_itemId, out _have) || _have < _num || !SpeedUpTable.ContainsKey(_itemId))
                return -1;
            SpeedUp _row = SpeedUpTable.SpeedUpsByKey(_itemId);
            if (_row.SpeedUpType != EnumSpeedUpType.General && _row.SpeedUpType != _kind)
                return -1;
            _have -= _num;
            if (_have == 0)
                _items.Remove(_itemId);
            else
                _items[_itemId] = _have;
            GC2GS_100_006_DeleteItemNotice _n = new GC2GS_100_006_DeleteItemNotice();
            _n.getItemList().Add(_itemInfo(_itemId, _have));
            _s.sendMes(_n);
            return Math.Max(0, _remain - _row.Time * _num);
        }

        /// <summary>The whole seconds left until _end.</summary>
        private static int _secondsLeft(DateTime _end)
        {
            return Math.Max(0, (int)Math.Ceiling((_end - DateTime.UtcNow).TotalSeconds));
        }

        /// <summary>Gives back what an upgrade from the building's level cost (its BuildingUpgrade row).</summary>
        private void _refundUpgrade(ServerSession _s, CityBuilding _b)
        {
            int _upgradeId = 10000 + _b.refId * 100 + _b.level;
            if (!BuildingUpgradeTable.ContainsKey(_upgradeId))
                return;
            BuildingUpgrade _row = BuildingUpgradeTable.BuildingUpgradesByKey(_upgradeId);
            GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
            for (int i = 0; i < _row.BuildingUpgradeCostLength; i++)
            {
                StructBuildingUpgradeCost _cost = _row.BuildingUpgradeCost(i).Value;
                EnumItemType _type = ItemTable.ItemsByKey(_cost.CostType).ItemType;
                if (!_stock(_s.account, _type).HasValue)
                    continue;
                _take(_s.account, _type, -_cost.CostNum);
                _res.getItemList().Add(_itemInfo(_cost.CostType, _stock(_s.account, _type).Value));
            }
            if (_res.getItemList().Count > 0)
                _s.sendMes(_res);
        }

        private void registerCitySpeedUps()
        {
            on<GC2GS_003_004_SpeedUpBldg>((s, m) =>
            {
                // no answer of its own: the upgrade ends (100_001) or its timer is shorter (100_028); a refusal changes nothing
                CityBuilding _b = cityOf(s.account).buildings.Find(x => x.uid == m.getBuildingUid());
                if (_b == null || _b.upgradeEnd == DateTime.MinValue)
                    return;
                int _left = _speedUp(s, _secondsLeft(_b.upgradeEnd), m.getSpeedType(), m.getItemId(), m.getNum(), EnumSpeedUpType.Build,
                    PriceExchangeType.BuildingUpgradePriceExchange);
                if (_left == 0)
                    _finishUpgrade(s, _b);
                else if (_left > 0)
                {
                    int _total = 10000 + _b.refId * 100 + Math.Max(1, _b.level);
                    _startUpgradeTimer(s, _b, _left, BuildingUpgradeTable.ContainsKey(_total) ? BuildingUpgradeTable.BuildingUpgradesByKey(_total).CostTime : _left);
                }
            });
            on<GC2GS_003_005_CancelBldgUp>((s, m) =>
            {
                // the upgrade stops and its cost comes back; the timer goes out at 0 left
                CityBuilding _b = cityOf(s.account).buildings.Find(x => x.uid == m.getBldgUid());
                if (_b == null || _b.upgradeEnd == DateTime.MinValue || _b.level == 0)
                    return;
                _stopUpgradeTimer(_b);
                _bankReserves(_b);
                _b.upgradeEnd = DateTime.MinValue;
                _refundUpgrade(s, _b);
                _sendUpgradeTimer(s, _b, 0, 0);
                _helpJobEnded(s.account, AcceleratedConstruction.Building, _b.uid);
            });
        }
    }
}
