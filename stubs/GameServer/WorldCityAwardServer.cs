// Stand-in for the game server's world city awards and hegemony. A city's first damage rank (005_040)
// comes from the war reports of the fights on its cells: the guild of the earliest fight's attacker, and the players
// ranked by the defending soldiers they beat (a defending team won over counts its level's ArmyPower); no fight here
// damages a city's wall, so its wall ranking stays empty. A main city's (DmConstant.WorldCityMainList) awards: the
// president of the guild holding it gives General's City/CapitalRewardId rewards, each up to its City/CapitalRewardNum
// members of the guild who have none of the city's awards yet (005_043, no answer: the window asks 005_042 again);
// what was given under the guild holding it now (005_042; a new holder starts afresh). The hegemony areas of
// GrandMapHegemonyArea (005_053): closed until a host or test opens one (openHegemonyArea, told to everyone online in
// the system chat, and as 005_058 to the players whose client asked the areas' state, which its dealer reads), then in scramble while a guild holds cells of one of its cities (or their sub-cities) that the
// city's holder doesn't, else open; no table names a time or an opening gift, so an area has neither (the gift
// button stays hidden and 005_054 is never asked).
using System.Collections.Generic;
using GC2GS;
using GC2GS.p005_WorldCityOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>The awards given at each city (city id → award index and the member given it), and the guild holding the city then.</summary>
        private readonly Dictionary<int, List<KeyValuePair<int, long>>> _m_dCityAwards = new Dictionary<int, List<KeyValuePair<int, long>>>();
        private readonly Dictionary<int, long> _m_dAwardHolders = new Dictionary<int, long>();

        /// <summary>The hegemony areas opened by a host or test. Every access holds the lock on world.</summary>
        public readonly HashSet<int> openHegemonyAreas = new HashSet<int>();
        /// <summary>The sessions that asked the areas' state (005_053): their client knows the areas an opening names.</summary>
        private readonly HashSet<ServerSession> _m_hHegemonyAskers = new HashSet<ServerSession>();

        private void registerWorldCityAwards()
        {
            on<GC2GS_005_040_GetCityFirstDamageRank>((s, m) =>
            {
                GC2GS_005_040_GetCityFirstDamageRankRes _r = new GC2GS_005_040_GetCityFirstDamageRankRes();
                if (GrandMapCityTable.ContainsKey(m.getCityId()))
                    _firstDamageRank(worldCityOf(m.getCityId()), _r);
                s.sendMes(_r);
            });
            on<GC2GS_005_042_WorldCityAwardInfo>((s, m) =>
            {
                GC2GS_005_042_WorldCityAwardInfoRes _r = new GC2GS_005_042_WorldCityAwardInfoRes();
                if (GrandMapCityTable.ContainsKey(m.getCityId()))
                    foreach (KeyValuePair<int, long> _given in _awardsOf(worldCityOf(m.getCityId())))
                    {
                        Account _a = world.accountsByUid[_given.Value];
                        Guild _g;
                        GC2GS_WorldCityAward _i = new GC2GS_WorldCityAward();
                        _i.setAwardIndex(_given.Key);
                        _i.setUid(_a.uid);
                        _i.setPlayerName(_a.name);
                        _i.setGuildCode(world.guilds.TryGetValue(_a.guildId, out _g) ? _g.code : string.Empty);
                        _r.getAwardList().Add(_i);
                    }
                s.sendMes(_r);
            });
            on<GC2GS_005_043_WorldCityGiveAward>((s, m) =>
            {
                int _rewardId, _num;
                if (!GrandMapCityTable.ContainsKey(m.getCityId()) || !_awardSlot(m.getCityId(), m.getAwardIndex(), out _rewardId, out _num))
                    return;
                WorldCity _c = worldCityOf(m.getCityId());
                Guild _g;
                if (!world.guilds.TryGetValue(_c.ownGuildId, out _g) || _g.presidentUid != s.account.uid)
                    return;
                List<KeyValuePair<int, long>> _given = _awardsOf(_c);
                List<long> _to = new List<long>(new HashSet<long>(m.getUidList()));
                if (_to.Count == 0 || _given.FindAll(x => x.Key == m.getAwardIndex()).Count + _to.Count > _num
                    || _to.Exists(u => !_g.jobs.ContainsKey(u) || _given.Exists(x => x.Value == u)))
                    return;
                NormalReward _reward = NormalRewardTable.NormalRewardsByKey(_rewardId);
                foreach (long _uid in _to)
                {
                    List<GC2GS_ItemInfo> _items = new List<GC2GS_ItemInfo>();
                    for (int j = 0; j < _reward.RewardLength; j++)
                        _items.Add(_itemInfo(_reward.Reward(j).Value.ItemId, _reward.Reward(j).Value.ItemNum));
                    _give(world.accountsByUid[_uid], _items);
                    _given.Add(new KeyValuePair<int, long>(m.getAwardIndex(), _uid));
                }
            });
            on<GC2GS_005_053_GetCityHegemonyState>((s, m) =>
            {
                GC2GS_005_053_GetCityHegemonyStateRes _r = new GC2GS_005_053_GetCityHegemonyStateRes();
                for (int i = 0; i < GrandMapHegemonyAreaTable.Count; i++)
                {
                    GrandMapHegemonyArea _area = GrandMapHegemonyAreaTable.GrandMapHegemonyAreas(i);
                    GC2GS.p005_WorldCityOp.CityHegemonyState _st = new GC2GS.p005_WorldCityOp.CityHegemonyState();
                    _st.setAreaType(_area.Id);
                    _st.setCityState((int)_hegemonyState(_area));
                    _r.getStateList().Add(_st);
                }
                s.sendMes(_r);
                _m_hHegemonyAskers.Add(s);
            });
        }

        /// <summary>Opens a hegemony area (for the host and tests) and tells every player online in the system chat.</summary>
        public void openHegemonyArea(int _areaId)
        {
            lock (world)
            {
                if (!openHegemonyAreas.Add(_areaId))
                    return;
                GC2GS_MarqueeInfo _i = new GC2GS_MarqueeInfo();
                _i.setType((int)HorseRaceLampType.CityArenaOpen);
                _i.getArgs().Add(_areaId.ToString());
                GC2GS_100_047_MarqueeNotice _n = new GC2GS_100_047_MarqueeNotice();
                _n.setMarqueeInfo(_i);
                GC2GS_005_058_WorldAreaOpenNotify _open = new GC2GS_005_058_WorldAreaOpenNotify();
                _open.setAreaId(_areaId);
                _open.setState((int)SLGGame.CityHegemonyState.Opening);
                foreach (ServerSession _s in sessions())
                    if (_s.account != null)
                    {
                        _s.sendMes(_n);
                        if (_m_hHegemonyAskers.Contains(_s))
                            _s.sendMes(_open);
                    }
            }
        }

        /// <summary>An area's state: closed until opened; then in scramble while a city of it (or a sub-city) has cells held by another guild than its holder.</summary>
        private SLGGame.CityHegemonyState _hegemonyState(GrandMapHegemonyArea _area)
        {
            if (!openHegemonyAreas.Contains(_area.Id))
                return SLGGame.CityHegemonyState.Shield;
            List<int> _cities = new List<int>();
            for (int i = 0; i < _area.ContainCityListLength; i++)
            {
                if (!GrandMapCityTable.ContainsKey(_area.ContainCityList(i)))
                    continue;
                GrandMapCity _row = GrandMapCityTable.GrandMapCitysByKey(_area.ContainCityList(i));
                _cities.Add(_row.Id);
                for (int j = 0; j < _row.SubCityIdLength; j++)
                    if (GrandMapCityTable.ContainsKey(_row.SubCityId(j)))
                        _cities.Add(_row.SubCityId(j));
            }
            foreach (int _id in _cities)
            {
                WorldCity _c = worldCityOf(_id);
                foreach (long _holder in _c.gridGuilds.Values)
                    if (_holder != 0 && _holder != _c.ownGuildId)
                        return SLGGame.CityHegemonyState.Scramble;
            }
            return SLGGame.CityHegemonyState.Opening;
        }

        /// <summary>The reward and how many members may have it, of a main city's award _index (General's Capital or City rows by the city's type).</summary>
        private static bool _awardSlot(int _cityId, int _index, out int _rewardId, out int _num)
        {
            _rewardId = _num = 0;
            if (!DmConstant.WorldCityMainList.Contains(_cityId) || !GeneralTable.IsLoaded || _index < 0)
                return false;
            General _g = GeneralTable.Instance;
            bool _capital = GrandMapCityTable.GrandMapCitysByKey(_cityId).CityType == EnumCityType.Capital;
            if (_index >= (_capital ? System.Math.Min(_g.CapitalRewardNumLength, _g.CapitalRewardIdLength) : System.Math.Min(_g.CityRewardNumLength, _g.CityRewardIdLength)))
                return false;
            _rewardId = _capital ? _g.CapitalRewardId(_index) : _g.CityRewardId(_index);
            _num = _capital ? _g.CapitalRewardNum(_index) : _g.CityRewardNum(_index);
            return true;
        }

        /// <summary>The awards given at the city under the guild holding it now (those of an earlier holder are dropped).</summary>
        private List<KeyValuePair<int, long>> _awardsOf(WorldCity _c)
        {
            long _holder;
            if (!_m_dAwardHolders.TryGetValue(_c.id, out _holder) || _holder != _c.ownGuildId)
            {
                _m_dAwardHolders[_c.id] = _c.ownGuildId;
                _m_dCityAwards[_c.id] = new List<KeyValuePair<int, long>>();
            }
            return _m_dCityAwards[_c.id];
        }

        /// <summary>
        /// The city's first damage rank from the war reports of the fights on its cells (in the attackers' mailboxes, in the
        /// order they came): the earliest attacker's guild, the players by the defending soldiers they beat.
        /// </summary>
        private void _firstDamageRank(WorldCity _c, GC2GS_005_040_GetCityFirstDamageRankRes _r)
        {
            GrandMapCity _row = GrandMapCityTable.GrandMapCitysByKey(_c.id);
            HashSet<Vector2> _cells = new HashSet<Vector2>();
            for (int g = 1; g <= _row.Occupy * _row.Occupy; g++)
                _cells.Add(_gridCell(_c.id, g));
            long _firstSid = long.MaxValue;
            Account _first = null;
            Dictionary<long, int> _beaten = new Dictionary<long, int>();
            foreach (KeyValuePair<long, Dictionary<long, MailEntry>> _box in mailboxes)
                foreach (MailEntry _e in _box.Value.Values)
                {
                    EnumBattleReport _type = (EnumBattleReport)_e.info.getReportId();
                    if (_e.info.getMainType() != (int)MailMainType.WarReport || !_cells.Contains(new Vector2(_e.info.getPosX(), _e.info.getPosY()))
                        || (_type != EnumBattleReport.WCNpcBattleWin_Army && _type != EnumBattleReport.WCNpcBattleLose_Army
                            && _type != EnumBattleReport.WCPlayerBattleWin_Army && _type != EnumBattleReport.WCPlayerBattleLose_Army))
                        continue;
                    Account _a = world.accountsByUid[_box.Key];
                    if (_a.guildId != 0 && _e.info.getSid() < _firstSid)
                    {
                        _firstSid = _e.info.getSid();
                        _first = _a;
                    }
                    if (_type == EnumBattleReport.WCNpcBattleWin_Army)
                    {
                        int _n;
                        _beaten.TryGetValue(_a.uid, out _n);
                        _beaten[_a.uid] = _n + _levelInfo(_c).ArmyPower;
                    }
                }
            Guild _g;
            if (_first == null || !world.guilds.TryGetValue(_first.guildId, out _g))
                return;
            _r.setGuildId(_g.id);
            _r.setGuildCode(_g.code);
            _r.setGuildName(_g.name);
            List<KeyValuePair<long, int>> _ranks = new List<KeyValuePair<long, int>>(_beaten);
            _ranks.Sort((x, y) => y.Value.CompareTo(x.Value));
            for (int i = 0; i < _ranks.Count; i++)
            {
                GC2GS_NpcRankInfo _i = new GC2GS_NpcRankInfo();
                _i.setRank(i + 1);
                _i.setPlayerName(world.accountsByUid[_ranks[i].Key].name);
                _i.setDamage(_ranks[i].Value);
                _r.getNpcRanks().Add(_i);
            }
        }
    }
}
