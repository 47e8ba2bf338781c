// Stand-in for the game server's world cities: the cities of GrandMapCity, each kept here with
// its state, level, owning guild and the guild holding each of its Occupy × Occupy cells (cell n at the city's
// corner PosX, PosY less (n - 1) / Occupy in x, plus (n - 1) % Occupy in y, as WorldMapCityMgr lays them); a
// city nobody holds is Normal at its DefaultLevel, its wall whole (at war, Battle, while a guild holds a cell apart from it). A team attacks a cell (005_024) or garrisons
// a cell its guild holds (005_025, DefendCity there until recalled), or visits the city (005_046, up to General's
// VisitDailyTime a day, counted in the day's records, and its VisitNormalGroupLimit teams a side: Visiting for General's VisitTotalTime or until recalled, then home with the drop of the city's
// VisitRewards, told in a war report); a city's visit information (005_044) and the player's teams visiting it (005_045); a
// cell's holder, defending teams left and garrisons (005_026);
// the capital's state (truce, or at war as a host or test sets it) with the cities (005_041).
// An attack on a cell fights the city's defending teams (GrandMapCityLevelInfo's Army teams of ArmyPower
// soldiers each, none shown in the replay) and the guild's teams garrisoned there; a win takes one defending
// team of the city's, and once none are left, the cell for the attacker's guild.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p005_WorldCityOp;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace GameServerStandIn
{
    /// <summary>A world city as the server keeps it.</summary>
    public class WorldCity
    {
        public int id;
        /// <summary>The city's state; at war (Battle) while a guild holds one of its cells apart from it, as the client reads a cell's holder then.</summary>
        public int state
        {
            get
            {
                foreach (long _holder in gridGuilds.Values)
                    if (_holder != 0 && _holder != ownGuildId)
                        return (int)WorldCityState.Battle;
                return _state;
            }
            set { _state = value; }
        }
        private int _state;
        public int level;
        public long ownGuildId;
        public int rampartsDamage;
        /// <summary>The city's defending teams beaten so far.</summary>
        public int npcBeaten;
        /// <summary>The guild holding each cell (1-based grid id), 0 when none.</summary>
        public readonly Dictionary<int, long> gridGuilds = new Dictionary<int, long>();
        /// <summary>The marches garrisoned on each cell.</summary>
        public readonly Dictionary<int, List<GC2GS_MyWorldMarchInfo>> garrisons = new Dictionary<int, List<GC2GS_MyWorldMarchInfo>>();
        /// <summary>The marches visiting the city.</summary>
        public readonly List<GC2GS_MyWorldMarchInfo> visits = new List<GC2GS_MyWorldMarchInfo>();
    }

    public partial class GameServer
    {
        /// <summary>The world cities, by id. Every access holds the lock on world.</summary>
        public readonly Dictionary<int, WorldCity> worldCities = new Dictionary<int, WorldCity>();

        /// <summary>The capital's state (truce until a host or test starts a war) and when it ends (unix seconds; 0: no end).</summary>
        public WorldCityBattleType capitalState = WorldCityBattleType.Truce;
        public long capitalStateEnd;

        private void registerWorldCities()
        {
            on<GC2GS_005_024_CityGridAttack>((s, m) =>
            {
                // a team attacks a cell of the city (no such cell: 3)
                GC2GS_005_024_CityGridAttackRes _r = new GC2GS_005_024_CityGridAttackRes();
                _r.setTeamId(m.getTeamId());
                if (!_isGrid(m.getCityId(), m.getGridId()))
                    _r.setResultCode(3);
                else
                {
                    Vector2 _p = _gridCell(m.getCityId(), m.getGridId());
                    bool _wall = _levelInfo(worldCityOf(m.getCityId())).Hp > worldCityOf(m.getCityId()).rampartsDamage;
                    _r.setResultCode(_startMarch(s.account, m.getTeamId(), _p.x, _p.y, MarchTypeEnum.OtherCity, m.getCityId(), m.getCityId() * 100 + m.getGridId(),
                        EnumItemType.WarToken, _cost(g => _wall ? g.CityWallCost : g.AttackCityCostNum)));
                }
                s.sendMes(_r);
            });
            on<GC2GS_005_025_CityGridGarrison>((s, m) =>
            {
                // a team garrisons a cell its guild holds (no such cell: 3, not its guild's: 4)
                GC2GS_005_025_CityGridGarrisonRes _r = new GC2GS_005_025_CityGridGarrisonRes();
                _r.setTeamId(m.getTeamId());
                long _holder = 0;
                if (!_isGrid(m.getCityId(), m.getGridId()))
                    _r.setResultCode(3);
                else if (!worldCityOf(m.getCityId()).gridGuilds.TryGetValue(m.getGridId(), out _holder) || _holder == 0 || _holder != s.account.guildId)
                    _r.setResultCode(4);
                else
                {
                    Vector2 _p = _gridCell(m.getCityId(), m.getGridId());
                    _r.setResultCode(_startMarch(s.account, m.getTeamId(), _p.x, _p.y, MarchTypeEnum.GarrisonCity, m.getCityId(), m.getCityId() * 100 + m.getGridId(),
                        EnumItemType.WarToken, _cost(g => g.DefenseCityCostNum)));
                }
                s.sendMes(_r);
            });
            on<GC2GS_005_046_MarchCityVisit>((s, m) =>
            {
                // a team sets out to visit the city (its corner cell), up to General's VisitDailyTime visits a day and while
                // fewer than its VisitNormalGroupLimit teams of the player's guild (without one, of the others) visit it, as
                // 005_044 counts them; no answer but the team's march
                if (!GrandMapCityTable.ContainsKey(m.getCitySid()) || _visitsToday(s.account).Count >= (GeneralTable.IsLoaded ? GeneralTable.Instance.VisitDailyTime : 0))
                    return;
                if (worldCityOf(m.getCitySid()).visits.FindAll(x => s.account.guildId == 0 || x.getGuildId() == s.account.guildId).Count >= GeneralTable.Instance.VisitNormalGroupLimit)
                    return;
                GrandMapCity _row = GrandMapCityTable.GrandMapCitysByKey(m.getCitySid());
                if (_startMarch(s.account, m.getTeamId(), _row.PosX, _row.PosY, MarchTypeEnum.VisitCity, m.getCitySid(), m.getCitySid() * 100, EnumItemType.WarToken, 0) == 0)
                {
                    _visitsToday(s.account).Add(DateTime.UtcNow);
                    _countToday(s, DailyRefreshValueType.WorldCityVisit);
                }
            });
            on<GC2GS_005_026_GetCityGridInfo>((s, m) =>
            {
                // a cell's holding guild, the city's defending teams left and the teams garrisoned there (their troops, as a fight
                // counts them); no such cell: no answer
                if (!_isGrid(m.getCitySid(), m.getIndex()))
                    return;
                WorldCity _c = worldCityOf(m.getCitySid());
                GC2GS_005_026_GetCityGridInfoRes _r = new GC2GS_005_026_GetCityGridInfoRes();
                long _holder;
                _c.gridGuilds.TryGetValue(m.getIndex(), out _holder);
                _r.setGuildId(_holder);
                Guild _g;
                if (world.guilds.TryGetValue(_holder, out _g))
                {
                    _r.setGuildName(_g.name);
                    _r.setGuildCode(_g.code);
                }
                _r.setNpcRemain(Math.Max(0, _levelInfo(_c).Army - _c.npcBeaten));
                foreach (GC2GS_MyWorldMarchInfo _m in _listOf(_c.garrisons, m.getIndex()))
                {
                    GC2GS_WorldCityGridGarrisonUser _u = new GC2GS_WorldCityGridGarrisonUser();
                    _u.setUid(_m.getUid());
                    _u.setName(world.accountsByUid[_m.getUid()].name);
                    _u.setPower(_teamSide(world.accountsByUid[_m.getUid()], _m.getTeamId()).troops);
                    _r.getGarrisonList().Add(_u);
                }
                s.sendMes(_r);
            });
            on<GC2GS_005_041_GetCityCommonInfo>((s, m) =>
            {
                // the capital's state and the seconds it has left, every world city as kept now
                GC2GS_005_041_GetCityCommonInfoRes _r = new GC2GS_005_041_GetCityCommonInfoRes();
                _r.setCapitalState((int)capitalState);
                _r.setStateCD(Math.Max(0, capitalStateEnd - _nowSeconds()));
                foreach (WorldCity _c in worldCitiesNow())
                    _r.getCityList().Add(_worldCityInfo(_c));
                s.sendMes(_r);
            });
            on<GC2GS_005_044_GetCityVisitInfo>((s, m) =>
            {
                // the player's teams on their way to or at the city, the teams visiting it of its guild and of others, a
                // visit's seconds and the player's visits today
                if (!GrandMapCityTable.ContainsKey(m.getCitySid()))
                    return;
                WorldCity _c = worldCityOf(m.getCitySid());
                GC2GS_005_044_GetCityVisitInfoRes _r = new GC2GS_005_044_GetCityVisitInfoRes();
                _r.setMyCurVisitTeamCount(marchesOf(s.account).FindAll(x => x.getMarchType() == (int)MarchTypeEnum.VisitCity
                    && x.getTargetId() / 100 == _c.id && x.getStageType() != (int)MarchingStatus.BackCity).Count);
                _r.setSelfGuildVisit(_c.visits.FindAll(x => s.account.guildId != 0 && x.getGuildId() == s.account.guildId).Count);
                _r.setOtherGuildVisit(_c.visits.FindAll(x => s.account.guildId == 0 || x.getGuildId() != s.account.guildId).Count);
                _r.setMaxVisitSec(GeneralTable.IsLoaded ? GeneralTable.Instance.VisitTotalTime : 0);
                _r.setMyVisitCount(_visitsToday(s.account).Count);
                s.sendMes(_r);
            });
            on<GC2GS_005_045_GetCityVisitList>((s, m) =>
            {
                // the player's teams visiting the city: the seconds visited, the share of the visit done, the whole visit
                WorldCity _c;
                if (!worldCities.TryGetValue(m.getCitySid(), out _c))
                    _c = new WorldCity();
                GC2GS_005_045_GetCityVisitListRes _r = new GC2GS_005_045_GetCityVisitListRes();
                foreach (GC2GS_MyWorldMarchInfo _v in _c.visits.FindAll(x => x.getUid() == s.account.uid))
                {
                    GC2GS_WorldCityVisitTeamInfo _t = new GC2GS_WorldCityVisitTeamInfo();
                    int _had = (int)(_nowSeconds() - _v.getStageStartTm());
                    double _all = Math.Max(_visitSeconds(_v), 1);
                    _t.setTeamId(_v.getTeamId());
                    _t.setHadVisitSec(_had);
                    _t.setCurProgress((float)Math.Min(100, Math.Floor(_had * 100 / _all)));
                    _t.setExpectProgress(100);
                    _r.getVisitTeams().Add(_t);
                }
                s.sendMes(_r);
            });
        }

        /// <summary>The world cities of the table, each as the server keeps it now.</summary>
        public List<WorldCity> worldCitiesNow()
        {
            List<WorldCity> _l = new List<WorldCity>();
            for (int i = 0; i < GrandMapCityTable.Count; i++)
                _l.Add(worldCityOf(GrandMapCityTable.GrandMapCitys(i).Id));
            return _l;
        }

        /// <summary>The world city _id (made at its table level when first asked for).</summary>
        public WorldCity worldCityOf(int _id)
        {
            WorldCity _c;
            if (!worldCities.TryGetValue(_id, out _c))
                worldCities[_id] = _c = new WorldCity { id = _id, level = GrandMapCityTable.GrandMapCitysByKey(_id).DefaultLevel };
            return _c;
        }

        /// <summary>When the player's visits today started (older ones are dropped).</summary>
        private List<DateTime> _visitsToday(Account _a)
        {
            List<DateTime> _l;
            if (!_m_dVisits.TryGetValue(_a.uid, out _l))
                _m_dVisits[_a.uid] = _l = new List<DateTime>();
            _l.RemoveAll(t => t.Date != DateTime.UtcNow.Date);
            return _l;
        }

        private readonly Dictionary<long, List<DateTime>> _m_dVisits = new Dictionary<long, List<DateTime>>();

        /// <summary>The cell of the city's grid _grid (1-based), as the client lays the grids.</summary>
        private static Vector2 _gridCell(int _cityId, int _grid)
        {
            GrandMapCity _row = GrandMapCityTable.GrandMapCitysByKey(_cityId);
            int _occupy = Math.Max(_row.Occupy, 1);
            return new Vector2(_row.PosX - (_grid - 1) / _occupy, _row.PosY + (_grid - 1) % _occupy);
        }

        /// <summary>The world city and its grid (1-based) on the cell, if one is there.</summary>
        private static bool _worldCityGridAt(Vector2 _cell, out int _cityId, out int _grid)
        {
            for (int i = 0; i < GrandMapCityTable.Count; i++)
            {
                _cityId = GrandMapCityTable.GrandMapCitys(i).Id;
                for (_grid = 1; _isGrid(_cityId, _grid); _grid++)
                    if (_gridCell(_cityId, _grid) == _cell)
                        return true;
            }
            _cityId = _grid = 0;
            return false;
        }

        private static bool _isGrid(int _cityId, int _grid)
        {
            return GrandMapCityTable.ContainsKey(_cityId) && _grid >= 1 && _grid <= GrandMapCityTable.GrandMapCitysByKey(_cityId).Occupy * GrandMapCityTable.GrandMapCitysByKey(_cityId).Occupy;
        }

        private GrandMapCityLevelInfo _levelInfo(WorldCity _c)
        {
            return GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(TransitionUtil.GetGrandMapCityLevelInfoID(GrandMapCityTable.GrandMapCitysByKey(_c.id).CityType, _c.level));
        }

        private static List<GC2GS_MyWorldMarchInfo> _listOf(Dictionary<int, List<GC2GS_MyWorldMarchInfo>> _d, int _key)
        {
            List<GC2GS_MyWorldMarchInfo> _l;
            if (!_d.TryGetValue(_key, out _l))
                _d[_key] = _l = new List<GC2GS_MyWorldMarchInfo>();
            return _l;
        }

        /// <summary>A march at a world city: an attack on a cell fights there and turns home, a garrison stays on its cell, a visit visits.</summary>
        private void _arriveAtWorldCity(Account _a, GC2GS_MyWorldMarchInfo _m, Vector2 _cell)
        {
            int _cityId = _m.getTargetId() / 100, _grid = _m.getTargetId() % 100;
            if (!GrandMapCityTable.ContainsKey(_cityId))
            {
                _turnHome(_a, _m);
                return;
            }
            WorldCity _c = worldCityOf(_cityId);
            long _holder;
            _c.gridGuilds.TryGetValue(_grid, out _holder);
            switch ((MarchTypeEnum)_m.getMarchType())
            {
                case MarchTypeEnum.OtherCity:
                    _fightWorldCity(_a, _m, _c, _grid, _cell);
                    _turnHome(_a, _m);
                    break;
                case MarchTypeEnum.GarrisonCity:
                    if (_a.guildId == 0 || _holder != _a.guildId || _listOf(_c.garrisons, _grid).Count >= _levelInfo(_c).PlayerTeam)
                    {
                        _turnHome(_a, _m);
                        break;
                    }
                    _listOf(_c.garrisons, _grid).Add(_m);
                    _setStage(_a, _m, MarchingStatus.DefendCity, _cell);
                    break;
                case MarchTypeEnum.VisitCity:
                    _c.visits.Add(_m);
                    _setStage(_a, _m, MarchingStatus.Visiting, _cell);
                    break;
                default:
                    _turnHome(_a, _m);
                    break;
            }
        }

        /// <summary>A garrisoned team leaves its cell.</summary>
        private void _leaveWorldCityGarrison(Account _a, GC2GS_MyWorldMarchInfo _m)
        {
            WorldCity _c;
            if (worldCities.TryGetValue(_m.getTargetId() / 100, out _c))
                _listOf(_c.garrisons, _m.getTargetId() % 100).Remove(_m);
        }

        /// <summary>A visit lasts General's VisitTotalTime.</summary>
        private double _visitSeconds(GC2GS_MyWorldMarchInfo _m)
        {
            return GeneralTable.IsLoaded ? GeneralTable.Instance.VisitTotalTime : 0;
        }

        /// <summary>A visit ends (its time up or recalled): the drop of the city's VisitRewards, told in a war report.</summary>
        private void _endVisit(Account _a, GC2GS_MyWorldMarchInfo _m)
        {
            int _cityId = _m.getTargetId() / 100;
            WorldCity _c;
            if (!worldCities.TryGetValue(_cityId, out _c) || !_c.visits.Remove(_m))
                return;
            GrandMapCity _row = GrandMapCityTable.GrandMapCitysByKey(_cityId);
            List<GC2GS_ItemInfo> _prize = new List<GC2GS_ItemInfo>();
            for (int i = 0; i < _row.VisitRewardsLength; i++)
                _prize.AddRange(_drop(_row.VisitRewards(i)));
            _give(_a, _prize);
            GC2GS_MailInfo _mail = _warReport(EnumBattleReport.CityVisit_Gift_over, new Vector2(_row.PosX, _row.PosY), -1, null);
            _mail.getItems().AddRange(_prize);
            deliverMail(_a.uid, _mail);
        }

        /// <summary>
        /// The team attacks the city's cell: against the city's defending teams left (ArmyPower soldiers each) and the teams
        /// garrisoned there; a win beats one defending team, or with none left takes the cell for the attacker's guild.
        /// </summary>
        private void _fightWorldCity(Account _a, GC2GS_MyWorldMarchInfo _m, WorldCity _c, int _grid, Vector2 _cell)
        {
            GrandMapCityLevelInfo _level = _levelInfo(_c);
            FightSide _attack = _teamSide(_a, _m.getTeamId()), _defence = new FightSide();
            bool _npc = _c.npcBeaten < _level.Army;
            if (_npc)
                _defence.actors.Add(new[] { 0, 0, _level.ArmyPower });
            List<GC2GS_MyWorldMarchInfo> _garrisoned = _listOf(_c.garrisons, _grid);
            foreach (GC2GS_MyWorldMarchInfo _g in _garrisoned)
                foreach (int[] _x in _teamSide(world.accountsByUid[_g.getUid()], _g.getTeamId()).actors)
                    _defence.actors.Add(_x);
            int[] _attackLost, _defenceLost;
            bool _win = _settle(_attack, _defence, out _attackLost, out _defenceLost);
            _loseSoldiers(_a, _m.getTeamId(), _attackLost);
            _m.setFightResult((int)(_win ? MarchFightResultEnum.Win : MarchFightResultEnum.Fail));
            if (_win)
            {
                if (_npc)
                    _c.npcBeaten++;
                else
                {
                    foreach (GC2GS_MyWorldMarchInfo _g in _garrisoned.ToArray())
                        _recall(world.accountsByUid[_g.getUid()], _g);
                    _c.gridGuilds[_grid] = _a.guildId;
                    _worldCityCellTaken(_c);
                }
            }
            EnumBattleReport _type = _npc ? (_win ? EnumBattleReport.WCNpcBattleWin_Army : EnumBattleReport.WCNpcBattleLose_Army)
                : (_win ? EnumBattleReport.WCPlayerBattleWin_Army : EnumBattleReport.WCPlayerBattleLose_Army);
            deliverMail(_a.uid, _warReport(_type, _cell, _npc ? DmConstant.CityDefendingTroopsId : -1, null),
                _record(_attack, new FightSide(), _win, EnumBattleType.MapCityFight, _a, null));
        }

        private GC2GS_WorldCityInfo _worldCityInfo(WorldCity _c)
        {
            GC2GS_WorldCityInfo _i = new GC2GS_WorldCityInfo();
            _i.setCityId(_c.id);
            _i.setState(_c.state);
            _i.setLevel(_c.level);
            _i.setOwnGuildId(_c.ownGuildId);
            Guild _g;
            if (world.guilds.TryGetValue(_c.ownGuildId, out _g))
            {
                _i.setGuildCode(_g.code);
                _i.setGuildName(_g.name);
            }
            _i.setRampartsDamage(_c.rampartsDamage);
            foreach (KeyValuePair<int, long> _grid in _c.gridGuilds)
            {
                CG2GS_WorldCityGridGuildId _gi = new CG2GS_WorldCityGridGuildId();
                _gi.setGridIndex(_grid.Key);
                _gi.setGuildId(_grid.Value);
                _i.getGridInfoList().Add(_gi);
            }
            return _i;
        }
    }
}
