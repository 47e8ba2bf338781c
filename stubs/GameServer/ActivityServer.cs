// Stand-in for the game server's activities: the stand-in runs an activity of each
// ActivityTypeDoc row for a week from the day it started (its own table's first row the activity's
// definite row), pushes the summary after the player info (028_001) with what each player clicked
// (028_006) and its state: the points activities' points and reward row (028_002 infernal, 028_003
// single, 028_007 hunt: the ActivityRewardDoc row of the activity's id for the player's castle level)
// and the festival exchange's exchanges (028_018) and shop's bought counts (028_020). A points activity's points come from the deeds its
// own table's sources name (a building's level reached gives the Score of its BuildingUpgrade row, a
// science's level reached the Score of its ScienceDoc row),
// each tier reached giving its NormalReward once. The hunt's panel (028_014) and ranking (028_008:
// every player by its points), the festival exchange's panel (028_014 answered with 028_018) and an
// exchange (028_019: its pieces taken from the bag for its reward, up to its times), a festival shop
// buy (028_021: its price in the shop's coin for its goods, up to its times). The activity altar's doors
// (028_016: its ActivityAltarDoc rows, each open in turn for its share of the week) and a draw at the open door
// (028_015: from its pool, the AltarDoc row it names, priced as the senior altar's draw; refused, no cards).
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p028_ActivityOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A player's part in the activities.</summary>
    public class PlayerActivities
    {
        /// <summary>The activity ids the player opened.</summary>
        public readonly HashSet<int> clicked = new HashSet<int>();
        /// <summary>Points by activity type.</summary>
        public readonly Dictionary<int, int> points = new Dictionary<int, int>();
        /// <summary>The point tiers whose reward was given, by activity type.</summary>
        public readonly Dictionary<int, HashSet<int>> tiersGiven = new Dictionary<int, HashSet<int>>();
        /// <summary>Times each festival exchange row (by index) and festival shop goods (by index) was taken.</summary>
        public readonly Dictionary<int, int> exchanged = new Dictionary<int, int>(), bought = new Dictionary<int, int>();
    }

    public partial class GameServer
    {
        /// <summary>The day (UTC) the stand-in's activities began; each runs a week.</summary>
        public DateTime activitiesBegin = DateTime.UtcNow.Date;
        /// <summary>Each player's part in the activities, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, PlayerActivities> activities = new Dictionary<long, PlayerActivities>();

        private PlayerActivities _activitiesOf(Account _a)
        {
            PlayerActivities _p;
            if (!activities.TryGetValue(_a.uid, out _p))
                activities[_a.uid] = _p = new PlayerActivities();
            return _p;
        }

        /// <summary>The running activity of a type (its ActivityTypeDoc row), or null.</summary>
        private static ActivityTypeDoc? _activity(EnumActivityType _type)
        {
            for (int i = 0; i < ActivityTypeDocTable.Count; i++)
                if (ActivityTypeDocTable.ActivityTypeDocs(i).ActivityType == _type)
                    return ActivityTypeDocTable.ActivityTypeDocs(i);
            return null;
        }

        private static ActivityTypeDoc? _activityById(int _id)
        {
            return ActivityTypeDocTable.ContainsKey(_id) ? ActivityTypeDocTable.ActivityTypeDocsByKey(_id) : (ActivityTypeDoc?)null;
        }

        /// <summary>The activity's definite row: the first row of its type's own table, 0 for a type without one.</summary>
        private static int _definiteId(EnumActivityType _type)
        {
            switch (_type)
            {
                case EnumActivityType.Infernal: return ActivityInfernalDocTable.Count > 0 ? ActivityInfernalDocTable.ActivityInfernalDocs(0).Id : 0;
                case EnumActivityType.Single: return ActivitySingleDocTable.Count > 0 ? ActivitySingleDocTable.ActivitySingleDocs(0).Id : 0;
                case EnumActivityType.FestivalExchange: return ActivityFestivalExchangeDocTable.Count > 0 ? ActivityFestivalExchangeDocTable.ActivityFestivalExchangeDocs(0).Id : 0;
                case EnumActivityType.FestivalShop: return ActivityFestivalShopDocTable.Count > 0 ? ActivityFestivalShopDocTable.ActivityFestivalShopDocs(0).Id : 0;
                default: return 0;
            }
        }

        /// <summary>The points activity's reward row for the player: its id's ActivityRewardDoc row of the highest CastleRank the castle reaches.</summary>
        private int _activityRewardId(Account _a, int _activityId)
        {
            CityBuilding _castle = cityOf(_a).buildings.Find(b => _buildingType(b) == EnumBuildingType.Castle);
            int _level = _castle == null ? 0 : _castle.level, _found = 0, _rank = -1;
            for (int i = 0; i < ActivityRewardDocTable.Count; i++)
            {
                ActivityRewardDoc _row = ActivityRewardDocTable.ActivityRewardDocs(i);
                if (_row.RewardId == _activityId && _row.CastleRank <= _level && _row.CastleRank > _rank)
                {
                    _found = _row.Id;
                    _rank = _row.CastleRank;
                }
            }
            return _found;
        }

        private int _pointsOf(Account _a, EnumActivityType _type)
        {
            int _points;
            _activitiesOf(_a).points.TryGetValue((int)_type, out _points);
            return _points;
        }

        /// <summary>A points activity's points and reward row, as its own push carries them.</summary>
        private void _sendActivityPoints(ServerSession _s, EnumActivityType _type)
        {
            ActivityTypeDoc? _doc = _activity(_type);
            if (_doc == null)
                return;
            int _points = _pointsOf(_s.account, _type), _reward = _activityRewardId(_s.account, _doc.Value.Id);
            switch (_type)
            {
                case EnumActivityType.Infernal:
                    GC2GS_028_002_ActicityInfernalInfoRes _infernal = new GC2GS_028_002_ActicityInfernalInfoRes();
                    _infernal.setIntegral(_points);
                    _infernal.setRewardId(_reward);
                    _s.sendMes(_infernal);
                    break;
                case EnumActivityType.Single:
                    GC2GS_028_003_ActicitySingleInfoRes _single = new GC2GS_028_003_ActicitySingleInfoRes();
                    _single.setIntegral(_points);
                    _single.setRewardId(_reward);
                    _s.sendMes(_single);
                    break;
                case EnumActivityType.Hunt:
                    GC2GS_028_007_ActicityHuntInfoRes _hunt = new GC2GS_028_007_ActicityHuntInfoRes();
                    _hunt.setIntegral(_points);
                    _hunt.setRank(_rankOf(_s.account, _type));
                    _hunt.setRewardId(_reward);
                    _s.sendMes(_hunt);
                    break;
            }
        }

        /// <summary>All players by their points in an activity, most first (then by uid).</summary>
        private List<Account> _ranking(EnumActivityType _type)
        {
            List<Account> _all = new List<Account>(world.accountsByUid.Values);
            _all.Sort((a, b) => { int _c = _pointsOf(b, _type).CompareTo(_pointsOf(a, _type)); return _c != 0 ? _c : a.uid.CompareTo(b.uid); });
            return _all;
        }

        private int _rankOf(Account _a, EnumActivityType _type)
        {
            return _ranking(_type).FindIndex(a => a.uid == _a.uid) + 1;
        }

        /// <summary>The activity altar's door i (of its ActivityAltarDoc rows) opens at this time, each in turn for its share of the week.</summary>
        private long _altarDoorBegin(int _i)
        {
            return new DateTimeOffset(activitiesBegin, TimeSpan.Zero).ToUnixTimeSeconds() + 7L * 24 * 3600 * _i / ActivityAltarDocTable.Count;
        }

        /// <summary>The activity altar's door open now, while the altar activity runs; null when none is.</summary>
        private ActivityAltarDoc? _openAltarDoor()
        {
            long _now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            if (_activity(EnumActivityType.Altar) == null)
                return null;
            for (int i = 0; i < ActivityAltarDocTable.Count; i++)
                if (_altarDoorBegin(i) <= _now && _now < _altarDoorBegin(i + 1))
                    return ActivityAltarDocTable.ActivityAltarDocs(i);
            return null;
        }

        /// <summary>The activity altar's doors, their times and the door open now (028_016).</summary>
        private void _sendAltarDoors(ServerSession _s)
        {
            GC2GS_028_016_ActivityAltarInfoRes _r = new GC2GS_028_016_ActivityAltarInfoRes();
            ActivityAltarDoc? _open = _openAltarDoor();
            _r.setDrawDoorType(_open.HasValue ? (int)_open.Value.AltarType : 0);
            for (int i = 0; i < ActivityAltarDocTable.Count; i++)
            {
                GC2GS_ActivityAltarInfo _door = new GC2GS_ActivityAltarInfo();
                _door.setAltarId(ActivityAltarDocTable.ActivityAltarDocs(i).Id);
                _door.setBeginTime(_altarDoorBegin(i));
                _door.setEndTime(_altarDoorBegin(i + 1));
                _r.getAltarList().Add(_door);
            }
            _s.sendMes(_r);
        }

        /// <summary>The activities' summary and each one's state, after the player info at login.</summary>
        private void _sendActivities(ServerSession _s)
        {
            GC2GS_028_001_ActivitySummaryInfoRes _r = new GC2GS_028_001_ActivitySummaryInfoRes();
            long _begin = new DateTimeOffset(activitiesBegin, TimeSpan.Zero).ToUnixTimeSeconds();
            for (int i = 0; i < ActivityTypeDocTable.Count; i++)
            {
                ActivityTypeDoc _doc = ActivityTypeDocTable.ActivityTypeDocs(i);
                GC2GS_ActivitySummaryInfo _info = new GC2GS_ActivitySummaryInfo();
                _info.setActivityId(_doc.Id);
                _info.setActivityType((int)_doc.ActivityType);
                _info.setDefiniteId(_definiteId(_doc.ActivityType));
                _info.setNoticeTime(_begin);
                _info.setBeginTime(_begin);
                _info.setEndTime(_begin + 7 * 24 * 3600);
                _info.setIsClick(_activitiesOf(_s.account).clicked.Contains(_doc.Id));
                _r.getActivityList().Add(_info);
            }
            _s.sendMes(_r);
            _sendActivityPoints(_s, EnumActivityType.Infernal);
            _sendActivityPoints(_s, EnumActivityType.Single);
            _sendActivityPoints(_s, EnumActivityType.Hunt);
            if (_activity(EnumActivityType.Altar) != null)
                _sendAltarDoors(_s);
            if (_activity(EnumActivityType.FestivalExchange) != null)
                _s.sendMes(_festivalExchangePanel(_s.account));
            if (_activity(EnumActivityType.FestivalShop) != null)
            {
                GC2GS_028_020_ActicityFestivalShopPanelInfoRes _shop = new GC2GS_028_020_ActicityFestivalShopPanelInfoRes();
                _shop.setShopRefId(_definiteId(EnumActivityType.FestivalShop));
                ActivityFestivalShopDoc _row = ActivityFestivalShopDocTable.ActivityFestivalShopDocsByKey(_shop.getShopRefId());
                for (int i = 0; i < _row.GoodsIdLength; i++)
                {
                    int _times;
                    _activitiesOf(_s.account).bought.TryGetValue(i, out _times);
                    _shop.getBuyTimesList().Add(_times);
                }
                _s.sendMes(_shop);
            }
        }

        /// <summary>The festival exchange's panel: its row and the player's exchanges of each of its items.</summary>
        private GC2GS_028_018_ActicityFestivalExchangePanelInfoRes _festivalExchangePanel(Account _a)
        {
            GC2GS_028_018_ActicityFestivalExchangePanelInfoRes _ex = new GC2GS_028_018_ActicityFestivalExchangePanelInfoRes();
            _ex.setExchangeRefId(_definiteId(EnumActivityType.FestivalExchange));
            ActivityFestivalExchangeDoc _row = ActivityFestivalExchangeDocTable.ActivityFestivalExchangeDocsByKey(_ex.getExchangeRefId());
            for (int i = 0; i < _row.ExchangeListLength; i++)
            {
                int _times;
                _activitiesOf(_a).exchanged.TryGetValue(i, out _times);
                _ex.getExchangedTimesList().Add(_times);
            }
            return _ex;
        }

        /// <summary>A deed of a source done: the points activities whose own table names the source gain _points.</summary>
        private void _activityDeed(ServerSession _s, EnumSource _source, int _points)
        {
            foreach (EnumActivityType _type in new[] { EnumActivityType.Infernal, EnumActivityType.Single })
            {
                ActivityTypeDoc? _doc = _activity(_type);
                int _definite = _definiteId(_type);
                if (_doc == null || _definite == 0 || _points <= 0)
                    continue;
                bool _counts = false;
                if (_type == EnumActivityType.Infernal)
                    for (int i = 0; i < ActivityInfernalDocTable.ActivityInfernalDocsByKey(_definite).SourceLength; i++)
                        _counts |= ActivityInfernalDocTable.ActivityInfernalDocsByKey(_definite).Source(i) == _source;
                else
                    for (int i = 0; i < ActivitySingleDocTable.ActivitySingleDocsByKey(_definite).SourceLength; i++)
                        _counts |= ActivitySingleDocTable.ActivitySingleDocsByKey(_definite).Source(i) == _source;
                if (!_counts)
                    continue;
                PlayerActivities _p = _activitiesOf(_s.account);
                _p.points[(int)_type] = _pointsOf(_s.account, _type) + _points;
                int _reward = _activityRewardId(_s.account, _doc.Value.Id);
                if (ActivityRewardDocTable.ContainsKey(_reward))
                {
                    HashSet<int> _given;
                    if (!_p.tiersGiven.TryGetValue((int)_type, out _given))
                        _p.tiersGiven[(int)_type] = _given = new HashSet<int>();
                    ActivityRewardDoc _row = ActivityRewardDocTable.ActivityRewardDocsByKey(_reward);
                    for (int i = 0; i < _row.RewardListLength; i++)
                    {
                        StructPointRewardList _tier = _row.RewardList(i).Value;
                        if (_p.points[(int)_type] < _tier.Point || !_given.Add(_tier.Id))
                            continue;
                        NormalReward _items = NormalRewardTable.NormalRewardsByKey(_tier.Id);
                        List<GC2GS_ItemInfo> _all = new List<GC2GS_ItemInfo>();
                        for (int j = 0; j < _items.RewardLength; j++)
                            _all.Add(_itemInfo(_items.Reward(j).Value.ItemId, _items.Reward(j).Value.ItemNum));
                        _giveItems(_s, _all);
                    }
                }
                _sendActivityPoints(_s, _type);
            }
        }

        /// <summary>A building's level reached counts for the activities of building (the Score of its BuildingUpgrade row).</summary>
        private void _buildingDeed(ServerSession _s, CityBuilding _b)
        {
            int _key = 10000 + _b.refId * 100 + _b.level;
            if (BuildingUpgradeTable.ContainsKey(_key))
                _activityDeed(_s, EnumSource.Building, BuildingUpgradeTable.BuildingUpgradesByKey(_key).Score);
        }

        /// <summary>A science's level reached (its ScienceDoc row _docId) counts for the activities of research (the row's Score).</summary>
        private void _researchDeed(ServerSession _s, int _docId)
        {
            for (int i = 0; i < ScienceDocTable.Count; i++)
                if (ScienceDocTable.ScienceDocs(i).Id == _docId)
                    _activityDeed(_s, EnumSource.Research, ScienceDocTable.ScienceDocs(i).Score);
        }

        private void registerActivities()
        {
            on<GC2GS_028_006_ActicityClick>((s, m) =>
            {
                if (_activityById(m.getActivityId()) == null)
                    return;
                _activitiesOf(s.account).clicked.Add(m.getActivityId());
                GC2GS_028_006_ActicityClickRes _r = new GC2GS_028_006_ActicityClickRes();
                _r.setActivityId(m.getActivityId());
                s.sendMes(_r);
            });
            on<GC2GS_028_014_ActicityPanelInfo>((s, m) =>
            {
                ActivityTypeDoc? _doc = _activityById(m.getActivityId());
                if (_doc == null)
                    return;
                if (_doc.Value.ActivityType == EnumActivityType.FestivalExchange)
                {
                    s.sendMes(_festivalExchangePanel(s.account));
                    return;
                }
                GC2GS_028_014_ActicityPanelInfoRes _r = new GC2GS_028_014_ActicityPanelInfoRes();
                _r.setActivityId(_doc.Value.Id);
                _r.setIntegral(_pointsOf(s.account, _doc.Value.ActivityType));
                _r.setRank(_rankOf(s.account, _doc.Value.ActivityType));
                _r.setRewardId(_activityRewardId(s.account, _doc.Value.Id));
                s.sendMes(_r);
            });
            on<GC2GS_028_008_ActicityRank>((s, m) =>
            {
                // the first hundred players by the activity's points, and the player's own place
                ActivityTypeDoc? _doc = _activityById(m.getActivityId());
                if (_doc == null)
                    return;
                List<Account> _all = _ranking(_doc.Value.ActivityType);
                GC2GS_028_008_ActicityRankRes _r = new GC2GS_028_008_ActicityRankRes();
                for (int i = 0; i < _all.Count && i < 100; i++)
                {
                    GC2GS_PlayerRankInfo _info = new GC2GS_PlayerRankInfo();
                    _info.setRank(i + 1);
                    _info.setName(_all[i].name);
                    Guild _g;
                    _info.setGuildName(world.guilds.TryGetValue(_all[i].guildId, out _g) ? _g.name : string.Empty);
                    _info.setValue(_pointsOf(_all[i], _doc.Value.ActivityType));
                    _r.getRecordList().Add(_info);
                }
                _r.setOwnerRank(_all.FindIndex(a => a.uid == s.account.uid) + 1);
                s.sendMes(_r);
            });
            on<GC2GS_028_015_ActivityAltarHero>((s, m) =>
            {
                // a draw at the door open now, from its pool at the senior altar's prices; refused: no cards
                ActivityAltarDoc? _door = _openAltarDoor();
                List<GC2GS_ItemInfo> _items = new List<GC2GS_ItemInfo>();
                if (_door.HasValue && m.getAltarType() == (byte)EnumAltarType.Activity)
                    _draw(s, EnumAltarType.Activity, m.getDrawTimes(), out _items, _altarDoc((EnumAltarType)_door.Value.AltarId));
                GC2GS_028_015_ActivityAltarHeroRes _r = new GC2GS_028_015_ActivityAltarHeroRes();
                _r.setDoorType(_door.HasValue ? (int)_door.Value.AltarType : 0);
                _r.setItemList(_items);
                s.sendMes(_r);
            });
            on<GC2GS_028_019_ActicityFestivalExchangeItem>((s, m) =>
            {
                // the row's pieces from the bag for its reward, up to its times; refused: the times as they stand
                int _refId = _definiteId(EnumActivityType.FestivalExchange);
                if (_refId == 0)
                    return;
                ActivityFestivalExchangeDoc _festival = ActivityFestivalExchangeDocTable.ActivityFestivalExchangeDocsByKey(_refId);
                if (m.getIndex() < 0 || m.getIndex() >= _festival.ExchangeListLength)
                    return;
                ActivityExchangeListDoc _row = ActivityExchangeListDocTable.ActivityExchangeListDocsByKey(_festival.ExchangeList(m.getIndex()));
                PlayerActivities _p = _activitiesOf(s.account);
                int _times;
                _p.exchanged.TryGetValue(m.getIndex(), out _times);
                Dictionary<int, int> _bag = itemsOf(s.account);
                bool _enough = _times < _row.ExchangeTimes;
                for (int i = 0; i < _row.ExchangePiecesLength; i++)
                {
                    int _have;
                    _bag.TryGetValue(_row.ExchangePieces(i).Value.ItemId, out _have);
                    _enough &= _have >= _row.ExchangePieces(i).Value.ItemNum;
                }
                if (_enough)
                {
                    GC2GS.p100_NoticeOp.GC2GS_100_006_DeleteItemNotice _n = new GC2GS.p100_NoticeOp.GC2GS_100_006_DeleteItemNotice();
                    for (int i = 0; i < _row.ExchangePiecesLength; i++)
                    {
                        int _id = _row.ExchangePieces(i).Value.ItemId, _left = _bag[_id] - _row.ExchangePieces(i).Value.ItemNum;
                        if (_left == 0)
                            _bag.Remove(_id);
                        else
                            _bag[_id] = _left;
                        _n.getItemList().Add(_itemInfo(_id, _left));
                    }
                    s.sendMes(_n);
                    List<GC2GS_ItemInfo> _reward = new List<GC2GS_ItemInfo>();
                    for (int i = 0; i < _row.ExchangeRewardLength; i++)
                        _reward.Add(_itemInfo(_row.ExchangeReward(i).Value.ItemId, _row.ExchangeReward(i).Value.ItemNum));
                    _giveItems(s, _reward);
                    _p.exchanged[m.getIndex()] = ++_times;
                }
                GC2GS_028_019_ActicityFestivalExchangeItemRes _r = new GC2GS_028_019_ActicityFestivalExchangeItemRes();
                _r.setIndex(m.getIndex());
                _r.setExchangedTimes(_times);
                s.sendMes(_r);
            });
            on<GC2GS_028_021_ActicityFestivalShopBuy>((s, m) =>
            {
                // the goods for their price in the shop's coin, up to their times; refused: the times as they stand
                int _refId = _definiteId(EnumActivityType.FestivalShop);
                if (_refId == 0)
                    return;
                ActivityFestivalShopDoc _shop = ActivityFestivalShopDocTable.ActivityFestivalShopDocsByKey(_refId);
                if (m.getIndex() < 0 || m.getIndex() >= _shop.GoodsIdLength)
                    return;
                FestivalShopDoc _goods = FestivalShopDocTable.FestivalShopDocsByKey(_shop.GoodsId(m.getIndex()));
                PlayerActivities _p = _activitiesOf(s.account);
                int _times;
                _p.bought.TryGetValue(m.getIndex(), out _times);
                if (_times < _goods.Times && _payCoin(s, _shop.CoinId, _goods.Price))
                {
                    List<GC2GS_ItemInfo> _items = new List<GC2GS_ItemInfo>();
                    for (int i = 0; i < _goods.GoodsLength; i++)
                        _items.Add(_itemInfo(_goods.Goods(i).Value.ItemId, _goods.Goods(i).Value.ItemNum));
                    _giveItems(s, _items);
                    _p.bought[m.getIndex()] = ++_times;
                }
                GC2GS_028_021_ActicityFestivalShopBuyRes _r = new GC2GS_028_021_ActicityFestivalShopBuyRes();
                _r.setIndex(m.getIndex());
                _r.setBuyTimes(_times);
                s.sendMes(_r);
            });
        }

        /// <summary>Takes _price of a coin (a resource the stand-in keeps, or an item of the bag); false when the player has too little.</summary>
        private bool _payCoin(ServerSession _s, int _coinId, int _price)
        {
            EnumItemType _type = ItemTable.ContainsKey(_coinId) ? ItemTable.ItemsByKey(_coinId).ItemType : EnumItemType.None;
            int? _stock = GameServer._stock(_s.account, _type);
            if (_stock.HasValue)
            {
                if (_stock.Value < _price)
                    return false;
                _take(_s.account, _type, _price);
                GC2GS.p100_NoticeOp.GC2GS_100_005_UserResNotice _res = new GC2GS.p100_NoticeOp.GC2GS_100_005_UserResNotice();
                _res.getItemList().Add(_itemInfo(_coinId, _stock.Value - _price));
                _s.sendMes(_res);
                return true;
            }
            Dictionary<int, int> _bag = itemsOf(_s.account);
            int _have;
            if (!_bag.TryGetValue(_coinId, out _have) || _have < _price)
                return false;
            _have -= _price;
            if (_have == 0)
                _bag.Remove(_coinId);
            else
                _bag[_coinId] = _have;
            GC2GS.p100_NoticeOp.GC2GS_100_006_DeleteItemNotice _n = new GC2GS.p100_NoticeOp.GC2GS_100_006_DeleteItemNotice();
            _n.getItemList().Add(_itemInfo(_coinId, _have));
            _s.sendMes(_n);
            return true;
        }
    }
}
