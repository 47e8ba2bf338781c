// Stand-in for the game server's march stages: each march's stage ends on a timer. A march
// that reaches its target: against a monster or a player's city it fights there (see the fights below) and
// turns home; to a resource point it gathers (Collection) until its load is full or the point empty, then
// turns home carrying what it gathered; to a guild member's city it stays there (DefendFriend, on that
// city's wall garrisons) until recalled or sent home. A march back home ends: what it carries goes to the
// player's resources (100_005) and its team is free again. Each change of a team's stage goes to its
// player as 008_009, and a march at or from a player's city sends that player the march list (005_038).
//
// The fights are settled by the sides' soldiers, not by the fight server's simulation: the side with more
// soldiers wins; each side loses as many soldiers as the other side had (the loser all of its own), spread
// over its heroes, General's WoundedSoldiersPercent of them wounded (to the hospital), the rest dead. The
// war report carries both sides as the battle's first actors (heroes at their levels leading their
// soldiers, monsters at theirs), so the client replays the fight from them. A beaten monster gives its
// Reward's drop, and its FirstItemId the first time the player beats it; a won attack on a city carries
// home up to the team's load of the city's resources, plunderShare of each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GC2GS;
using GC2GS.p008_TeamOp;
using GC2GS.p100_NoticeOp;
using SLGBattle;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using US2FS;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>The share of each resource a won attack on a city takes (up to the team's load).</summary>
        public float plunderShare = 0.1f;
        /// <summary>The monsters each player has beaten (GrandMapMonster ids), by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, HashSet<int>> hitMonsters = new Dictionary<long, HashSet<int>>();
        /// <summary>The timer ending each march's stage.</summary>
        private readonly Dictionary<GC2GS_MyWorldMarchInfo, Timer> _m_dStageTimers = new Dictionary<GC2GS_MyWorldMarchInfo, Timer>();

        public HashSet<int> hitMonstersOf(Account _a)
        {
            HashSet<int> _h;
            if (!hitMonsters.TryGetValue(_a.uid, out _h))
                hitMonsters[_a.uid] = _h = new HashSet<int>();
            return _h;
        }

        #region stages
        /// <summary>The seconds the march's stage lasts; below 0 when it waits for a recall (garrisons).</summary>
        private double _stageSeconds(GC2GS_MyWorldMarchInfo _m)
        {
            switch ((MarchingStatus)_m.getStageType())
            {
                case MarchingStatus.Marching:
                case MarchingStatus.BackCity:
                    Vector2 _end = _m.getStageType() == (int)MarchingStatus.BackCity
                        ? new Vector2(_m.getCityX(), _m.getCityY()) : new Vector2(_m.getTargetX(), _m.getTargetY());
                    return (_end - new Vector2(_m.getStageStartX(), _m.getStageStartY())).magnitude / (_m.getStageSpeed() / 1000f);
                case MarchingStatus.Collection:
                    return _gatherSeconds(_m);
                case MarchingStatus.Visiting:
                    return _visitSeconds(_m);
                default:
                    return -1;
            }
        }

        /// <summary>No march stage nor scout ends any more, nor does the day reset (the server stops).</summary>
        public void stopMarchStages()
        {
            lock (world)
            {
                _m_bStagesStopped = true;
                _stopDailyReset();
                _stopRestores();
                foreach (Timer _t in _m_dStageTimers.Values)
                    _t.Dispose();
                _m_dStageTimers.Clear();
                _stopScouts();
            }
        }

        private bool _m_bStagesStopped;

        /// <summary>Ends the march's stage when its time is up (after a stop of the timer it had).</summary>
        private void _scheduleStage(GC2GS_MyWorldMarchInfo _m)
        {
            _stopStage(_m);
            double _sec = _stageSeconds(_m);
            if (_sec < 0 || _m_bStagesStopped)
                return;
            long _due = (long)(_m.getStageStartTm() * 1000 + _sec * 1000) - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            Timer _t = null;
            _t = new Timer(_ =>
            {
                lock (world)
                {
                    Timer _cur;
                    if (_m_dStageTimers.TryGetValue(_m, out _cur) && _cur == _t)
                    {
                        _m_dStageTimers.Remove(_m);
                        _stageOver(_m);
                    }
                }
                _t.Dispose();
            });
            _m_dStageTimers[_m] = _t;
            _t.Change(Math.Max(0, _due), Timeout.Infinite);
        }

        private void _stopStage(GC2GS_MyWorldMarchInfo _m)
        {
            Timer _t;
            if (_m_dStageTimers.TryGetValue(_m, out _t))
            {
                _m_dStageTimers.Remove(_m);
                _t.Dispose();
            }
        }

        private void _stageOver(GC2GS_MyWorldMarchInfo _m)
        {
            Account _a;
            if (!world.accountsByUid.TryGetValue(_m.getUid(), out _a) || !marchesOf(_a).Contains(_m))
                return;
            switch ((MarchingStatus)_m.getStageType())
            {
                case MarchingStatus.Marching:
                    _arrive(_a, _m);
                    break;
                case MarchingStatus.BackCity:
                    _arriveHome(_a, _m);
                    break;
                case MarchingStatus.Collection:
                    _endGathering(_a, _m, true);
                    _turnHome(_a, _m);
                    break;
                case MarchingStatus.Visiting:
                    _endVisit(_a, _m);
                    _turnHome(_a, _m);
                    break;
            }
        }

        /// <summary>The march at its target.</summary>
        private void _arrive(Account _a, GC2GS_MyWorldMarchInfo _m)
        {
            Vector2 _target = new Vector2(_m.getTargetX(), _m.getTargetY());
            switch ((MarchTypeEnum)_m.getMarchType())
            {
                case MarchTypeEnum.Monster:
                    _fightMonster(_a, _m, _target);
                    _turnHome(_a, _m);
                    break;
                case MarchTypeEnum.OtherCastles:
                    _fightCity(_a, _m, _target);
                    _turnHome(_a, _m);
                    break;
                case MarchTypeEnum.Collection:
                    if (!resourcePoints.ContainsKey(_target))
                    {
                        _turnHome(_a, _m);
                        break;
                    }
                    // gathering: the load it gathers (the client's gather time is that over the speed)
                    _m.setExtraData2(_gathered(gatherSpeed, Math.Min(_load(_a, _m.getTeamId()), resourcePoints[_target].store)));
                    _setStage(_a, _m, MarchingStatus.Collection, _target);
                    break;
                case MarchTypeEnum.Garrison:
                    Account _friend = _cityOwnerAt(_target);
                    if (_friend == null || _friend.guildId == 0 || _friend.guildId != _a.guildId)
                    {
                        _turnHome(_a, _m);
                        break;
                    }
                    _garrisonsOf(_friend.uid).Add(_garrisonInfo(_a, _m.getTeamId()));
                    _setStage(_a, _m, MarchingStatus.DefendFriend, _target);
                    _sendWallGarrisons(_friend.uid);
                    break;
                default:
                    _arriveAtWorldCity(_a, _m, _target);
                    break;
            }
        }

        /// <summary>
        /// A host or test sends a player who is not online with its team to attack (OtherCastles) or garrison (Garrison)
        /// the city on the cell, as that player's 005_017 or 005_018 would, or to garrison a world city's cell (GarrisonCity), as
        /// 005_025 would (the caller holds the lock on world); its answer code.
        /// </summary>
        public int sendTeam(Account _a, int _teamId, Vector2 _cell, MarchTypeEnum _type)
        {
            heroesOf(_a);
            int _cityId, _grid;
            if (_type == MarchTypeEnum.GarrisonCity)
                return _worldCityGridAt(_cell, out _cityId, out _grid)
                    ? _startMarch(_a, _teamId, _cell.x, _cell.y, _type, _cityId, _cityId * 100 + _grid, EnumItemType.WarToken, _cost(g => g.DefenseCityCostNum)) : 3;
            return _startMarch(_a, _teamId, _cell.x, _cell.y, _type, 0, 0, EnumItemType.WarToken,
                _cost(g => _type == MarchTypeEnum.Garrison ? g.HelpDefenseCostNum : g.AttackCityCostNum));
        }

        /// <summary>The recall token a recall of a team on its way out takes.</summary>
        public int recallTokenItem = 37;

        /// <summary>A recall: a gathering, visiting or garrisoned team leaves where it is, and every team turns home.</summary>
        private void _recall(Account _a, GC2GS_MyWorldMarchInfo _m)
        {
            switch ((MarchingStatus)_m.getStageType())
            {
                case MarchingStatus.Collection:
                    _endGathering(_a, _m, false);
                    break;
                case MarchingStatus.Visiting:
                    _endVisit(_a, _m);
                    break;
                case MarchingStatus.DefendFriend:
                    Account _friend = _cityOwnerAt(new Vector2(_m.getTargetX(), _m.getTargetY()));
                    if (_friend != null && _garrisonsOf(_friend.uid).RemoveAll(g => g.getUid() == _a.uid && g.getTeamId() == _m.getTeamId()) > 0)
                        _sendWallGarrisons(_friend.uid);
                    break;
                case MarchingStatus.DefendCity:
                    _leaveWorldCityGarrison(_a, _m);
                    break;
            }
            _turnHome(_a, _m);
        }

        /// <summary>A team a wall's owner sent home (012_003) turns home.</summary>
        private void _repatriated(long _uid, int _teamId)
        {
            Account _a;
            if (!world.accountsByUid.TryGetValue(_uid, out _a))
                return;
            GC2GS_MyWorldMarchInfo _m = marchesOf(_a).Find(x => x.getTeamId() == _teamId && x.getStageType() == (int)MarchingStatus.DefendFriend);
            if (_m != null)
                _turnHome(_a, _m);
        }

        /// <summary>Takes one of the item from the player (100_006 with the count left); false when it has none.</summary>
        private bool _useItem(ServerSession _s, int _itemId)
        {
            Dictionary<int, int> _d = itemsOf(_s.account);
            int _have;
            if (!_d.TryGetValue(_itemId, out _have) || _have < 1)
                return false;
            if (--_have == 0)
                _d.Remove(_itemId);
            else
                _d[_itemId] = _have;
            GC2GS_100_006_DeleteItemNotice _n = new GC2GS_100_006_DeleteItemNotice();
            _n.getItemList().Add(_itemInfo(_itemId, _have));
            _s.sendMes(_n);
            return true;
        }

        /// <summary>The march turns home from where it is now.</summary>
        private void _turnHome(Account _a, GC2GS_MyWorldMarchInfo _m)
        {
            _setStage(_a, _m, MarchingStatus.BackCity, _marchPosNow(_m));
        }

        /// <summary>A new stage from _from, starting now; its end scheduled, the players told.</summary>
        private void _setStage(Account _a, GC2GS_MyWorldMarchInfo _m, MarchingStatus _stage, Vector2 _from)
        {
            _m.setStageType((int)_stage);
            _m.setStageStartX(_from.x);
            _m.setStageStartY(_from.y);
            _m.setStageStartTm(_nowSeconds());
            _scheduleStage(_m);
            _marchChanged(_a, _m);
        }

        /// <summary>The march is home: it ends, what it carries goes to the player's resources.</summary>
        private void _arriveHome(Account _a, GC2GS_MyWorldMarchInfo _m)
        {
            marchesOf(_a).Remove(_m);
            _stopStage(_m);
            float _count = _carried(_m);
            if (_m.getMarchType() == (int)MarchTypeEnum.Collection && _count > 0)
            {
                GroundMapObjectRefRow _point = _resourceOf(_m.getTargetTypeId());
                if (_point != null)
                    _give(_a, new List<GC2GS_ItemInfo> { _itemInfo(_point.itemId, (int)_count) });
            }
            else if (_m.getMarchType() == (int)MarchTypeEnum.OtherCastles)
                _give(_a, _plunder(_m));
            _marchChanged(_a, _m);
        }

        /// <summary>
        /// The team's stage changed: its player gets the team (008_009, its marching status now); a player whose
        /// city it is at or marches to gets the march list.
        /// </summary>
        private void _marchChanged(Account _a, GC2GS_MyWorldMarchInfo _m)
        {
            ServerSession _s = _sessionOf(_a.uid);
            if (_s != null)
                _sendTeams(_s, new[] { _m.getTeamId() });
            Account _at = _cityOwnerAt(new Vector2(_m.getTargetX(), _m.getTargetY()));
            if (_at != null && _at != _a)
                _sendMarchList(_at);
        }

        /// <summary>The team's marching status: its march's stage, Garrison on its own wall, else None.</summary>
        private MarchingStatus _marchingStatusOf(Account _a, int _teamId)
        {
            GC2GS_MyWorldMarchInfo _m = marchesOf(_a).Find(x => x.getTeamId() == _teamId);
            if (_m != null)
                return (MarchingStatus)_m.getStageType();
            return _a.wallGarrisonTeam == _teamId ? MarchingStatus.Garrison : MarchingStatus.None;
        }

        /// <summary>The player whose city is on the cell; null when none.</summary>
        private Account _cityOwnerAt(Vector2 _cell)
        {
            foreach (KeyValuePair<long, Vector2> _c in cityCells)
                if (_c.Value == _cell)
                    return world.accountsByUid[_c.Key];
            return null;
        }
        #endregion

        #region gathering
        /// <summary>A resource point's object and the item of its resource.</summary>
        private class GroundMapObjectRefRow
        {
            public int objectId;
            public int itemId;
        }

        private static GroundMapObjectRefRow _resourceOf(int _objectId)
        {
            if (!GrandMapObjectTable.ContainsKey(_objectId))
                return null;
            GrandMapObject _o = GrandMapObjectTable.GrandMapObjectsByKey(_objectId);
            for (int i = 0; i < GrandMapResourceTable.Count; i++)
                if (GrandMapResourceTable.GrandMapResources(i).Id == _o.RelateId)
                    return new GroundMapObjectRefRow { objectId = _objectId, itemId = GrandMapResourceTable.GrandMapResources(i).ResouceType };
            return null;
        }

        /// <summary>"speed;count", as the client reads a march's extraData2: while it gathers, the count it gathers; after, what it carries.</summary>
        private static string _gathered(float _speed, float _count)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0};{1}", _speed, _count);
        }

        /// <summary>What the march carries (the count of its extraData2).</summary>
        private static float _carried(GC2GS_MyWorldMarchInfo _m)
        {
            string[] _f = (_m.getExtraData2() ?? string.Empty).Split(';');
            float _count;
            return _f.Length >= 2 && float.TryParse(_f[1], NumberStyles.Float, CultureInfo.InvariantCulture, out _count) ? _count : 0f;
        }

        /// <summary>The soldiers' load of the team (SoliderDoc's Weight a soldier).</summary>
        private float _load(Account _a, int _teamId)
        {
            float _w = 0f;
            List<TeamSlot> _team;
            if (!teamsOf(_a).TryGetValue(_teamId, out _team))
                return 0f;
            foreach (TeamSlot _slot in _team)
            {
                SoliderDoc? _doc = _soliderDoc(_slot.armyType);
                _w += _slot.quantity * (_doc.HasValue ? _doc.Value.Weight : 0);
            }
            return _w;
        }

        /// <summary>How long the march gathers: until its load is full or the point is empty.</summary>
        private double _gatherSeconds(GC2GS_MyWorldMarchInfo _m)
        {
            ResourcePoint _p;
            Account _a;
            if (!resourcePoints.TryGetValue(new Vector2(_m.getTargetX(), _m.getTargetY()), out _p) || !world.accountsByUid.TryGetValue(_m.getUid(), out _a))
                return 0;
            return Math.Min(_load(_a, _m.getTeamId()), _p.store) / Math.Max(gatherSpeed, 0.001f);
        }

        /// <summary>
        /// The gathering ends, its time up (_full: its whole load, or the point's store) or recalled (what it gathered
        /// so far): that leaves the point with the march.
        /// </summary>
        private void _endGathering(Account _a, GC2GS_MyWorldMarchInfo _m, bool _full)
        {
            Vector2 _target = new Vector2(_m.getTargetX(), _m.getTargetY());
            ResourcePoint _p;
            if (!resourcePoints.TryGetValue(_target, out _p))
                return;
            float _count = Math.Min(_load(_a, _m.getTeamId()), _p.store);
            if (!_full)
                _count = Math.Min(_count, (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - _m.getStageStartTm() * 1000) / 1000f * gatherSpeed);
            _count = Mathf.Floor(Math.Max(_count, 0f));
            _p.store -= _count;
            if (_p.store <= 0)
                resourcePoints.Remove(_target);
            _m.setExtraData2(_gathered(gatherSpeed, _count));
        }
        #endregion

        #region fights
        /// <summary>One side of a fight: its actors (hero or monster, level, soldiers) and where each stands.</summary>
        private class FightSide
        {
            public readonly List<int[]> actors = new List<int[]>();
            public int troops
            {
                get
                {
                    int _n = 0;
                    foreach (int[] _x in actors)
                        _n += _x[2];
                    return _n;
                }
            }
        }

        /// <summary>The team's heroes at their levels, leading their soldiers.</summary>
        private FightSide _teamSide(Account _a, int _teamId)
        {
            FightSide _side = new FightSide();
            List<TeamSlot> _team;
            if (!teamsOf(_a).TryGetValue(_teamId, out _team))
                return _side;
            Dictionary<int, PlayerHero> _heroes = heroesOf(_a);
            foreach (TeamSlot _slot in _team)
                _side.actors.Add(new[] { _slot.heroId, _slot.heroId == 0 ? 0 : _heroes[_slot.heroId].level, _slot.quantity });
            return _side;
        }

        /// <summary>A monster team's monsters at their levels, with their full troops.</summary>
        private static FightSide _monsterSide(int _monsterTeamId)
        {
            FightSide _side = new FightSide();
            int _row = 0;
            while (_row < MonsterTeamTable.Count && MonsterTeamTable.MonsterTeams(_row).Id != _monsterTeamId)
                _row++;
            if (_row == MonsterTeamTable.Count)
                return _side;
            MonsterTeam _team = MonsterTeamTable.MonsterTeams(_row);
            for (int i = 0; i < _team.MonsterIdLength; i++)
            {
                if (_team.MonsterId(i) == 0)
                {
                    _side.actors.Add(new[] { 0, 0, 0 });
                    continue;
                }
                Monster _m = MonsterTable.MonstersByKey(_team.MonsterId(i));
                ActorLvl _lvl = ActorLvlTable.ActorLvlsByKey(_m.ActorId);
                _side.actors.Add(new[] { _m.ActorId, _m.Level, (int)(_lvl.Troops + _lvl.GrowTroops * (_m.Level - 1)) });
            }
            return _side;
        }

        /// <summary>
        /// Settles a fight (the side with more soldiers wins); each side loses as many soldiers as the other had,
        /// spread over its actors in proportion. Returns whether the attackers won and each side's losses by actor.
        /// </summary>
        private static bool _settle(FightSide _attack, FightSide _defence, out int[] _attackLost, out int[] _defenceLost)
        {
            int _att = _attack.troops, _def = _defence.troops;
            _attackLost = _spread(_attack, Math.Min(_att, _def));
            _defenceLost = _spread(_defence, Math.Min(_att, _def));
            return _att > _def;
        }

        private static int[] _spread(FightSide _side, int _lost)
        {
            int _total = _side.troops;
            int[] _r = new int[_side.actors.Count];
            int _left = _lost;
            for (int i = 0; i < _r.Length && _total > 0; i++)
            {
                _r[i] = i == _r.Length - 1 ? Math.Min(_left, _side.actors[i][2]) : (int)((long)_lost * _side.actors[i][2] / _total);
                _left -= _r[i];
            }
            for (int i = 0; i < _r.Length && _left > 0; i++)
            {
                int _more = Math.Min(_left, _side.actors[i][2] - _r[i]);
                _r[i] += _more;
                _left -= _more;
            }
            return _r;
        }

        /// <summary>The team's soldiers lost: taken from its slots, General's WoundedSoldiersPercent of them to the hospital (woundSoldiers).</summary>
        private void _loseSoldiers(Account _a, int _teamId, int[] _lost)
        {
            List<TeamSlot> _team;
            if (!teamsOf(_a).TryGetValue(_teamId, out _team))
                return;
            float _woundedShare = GeneralTable.IsLoaded ? GeneralTable.Instance.WoundedSoldiersPercent : 0f;
            bool _any = false;
            for (int i = 0; i < _team.Count && i < _lost.Length; i++)
            {
                if (_lost[i] <= 0)
                    continue;
                _any = true;
                _team[i].quantity -= _lost[i];
                woundSoldiers(_a, _team[i].armyType, (int)(_lost[i] * _woundedShare));
            }
            ServerSession _s = _sessionOf(_a.uid);
            if (_any && _s != null)
                _sendSoldiers(_s);
        }

        /// <summary>The battle's first actors (the attackers on battleground 0, the defenders on 1) and its players, for the replay.</summary>
        private static US2FS_BattleRecord _record(FightSide _attack, FightSide _defence, bool _win, EnumBattleType _type, Account _attacker, Account _defender)
        {
            BattleRecord _r = new BattleRecord();
            _r.Head.DateTime = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            _r.Head.Victory = _win;
            _r.Head.RandomSeed = Environment.TickCount & 0xffff;
            _r.Head.MaxBattleCount = 1;
            _r.Head.BattleType = (int)_type;
            _addSide(_r.InitActors, _attack, Comp.Attacker, 0, DMBattleConstant.MyTeamToBattlePos);
            _addSide(_r.InitActors, _defence, Comp.Defender, 1, DMBattleConstant.EnemyBattlePos[0]);
            _r.MyBattleInfo.PlayerComp = Comp.Attacker;
            _r.MyBattleInfo.PlayerID = _attacker.uid;
            _r.MyBattleInfo.PlayerName = _attacker.name;
            _r.EnemyBattleInfo.PlayerComp = Comp.Defender;
            if (_defender != null)
            {
                _r.EnemyBattleInfo.PlayerID = _defender.uid;
                _r.EnemyBattleInfo.PlayerName = _defender.name;
            }
            return _r.GetSerializableStruct();
        }

        private static void _addSide(List<ActorCreateInfo> _actors, FightSide _side, Comp _comp, int _battleground, TrueSync.TSVector2[] _positions)
        {
            for (int i = 0; i < _side.actors.Count && i < _positions.Length; i++)
            {
                int[] _x = _side.actors[i];
                if (_x[0] == 0 || _x[2] <= 0)
                    continue;
                BattleController.AddActorAtLevel(_actors, _x[0], _x[1], _x[2], _comp, _battleground, i, _positions[i]);
            }
        }

        /// <summary>A war report of report type _type (its BattleReport row), about the fight at _cell.</summary>
        private GC2GS_MailInfo _warReport(EnumBattleReport _type, Vector2 _cell, int _monsterId, Account _enemy)
        {
            GC2GS_MailInfo _m = new GC2GS_MailInfo();
            _m.setMainType((int)MailMainType.WarReport);
            _m.setMultiType((int)MailMultiType.None);
            _m.setSpecType(-1);
            _m.setReportId((int)_type);
            _m.setPosX((int)_cell.x);
            _m.setPosY((int)_cell.y);
            _m.setMonsterId(_monsterId);
            if (_enemy != null)
                _m.setPlayer(_mailPlayer(_enemy));
            // what it lists was given already
            _m.setIsGain(true);
            return _m;
        }

        /// <summary>The team fights the monster on the cell; a win gives the monster's drop and takes a team of it off the map.</summary>
        private void _fightMonster(Account _a, GC2GS_MyWorldMarchInfo _m, Vector2 _cell)
        {
            WorldMonster _monster;
            if (!monsters.TryGetValue(_cell, out _monster))
                return;
            GrandMapMonster _row = GrandMapMonsterTable.GrandMapMonstersByKey(_monster.monsterId);
            FightSide _attack = _teamSide(_a, _m.getTeamId()), _defence = _monsterSide(_row.MonsterTeamId);
            int[] _attackLost, _defenceLost;
            bool _win = _settle(_attack, _defence, out _attackLost, out _defenceLost);
            US2FS_BattleRecord _rec = _record(_attack, _defence, _win, EnumBattleType.WildFight, _a, null);
            _loseSoldiers(_a, _m.getTeamId(), _attackLost);
            _m.setFightResult((int)(_win ? MarchFightResultEnum.Win : MarchFightResultEnum.Fail));
            GC2GS_MailInfo _mail = _warReport(_win ? EnumBattleReport.MobBattle_Win : EnumBattleReport.MobBattle_Lose, _cell, _monster.monsterId, null);
            _mail.setSiteLv(_row.Level);
            if (_win)
            {
                List<GC2GS_ItemInfo> _prize = _drop(_row.RewardId);
                if (hitMonstersOf(_a).Add(_row.Id) && _row.FirstItemId != 0)
                    _prize.Add(_itemInfo(_row.FirstItemId, _row.FirstDropNum));
                _give(_a, _prize);
                _mail.getItems().AddRange(_prize);
                if (--_monster.remain <= 0)
                    monsters.Remove(_cell);
            }
            deliverMail(_a.uid, _mail, _rec);
        }

        /// <summary>
        /// The team attacks the player's city on the cell, whose wall garrison team defends it (none: the city falls
        /// without a fight); a win carries home plunderShare of each of the city's resources, up to the team's load, and
        /// its soldiers left damage the city's wall, a point each.
        /// </summary>
        private void _fightCity(Account _a, GC2GS_MyWorldMarchInfo _m, Vector2 _cell)
        {
            Account _d = _cityOwnerAt(_cell);
            if (_d == null)
                return;
            FightSide _attack = _teamSide(_a, _m.getTeamId());
            FightSide _defence = _d.wallGarrisonTeam != -1 ? _teamSide(_d, _d.wallGarrisonTeam) : new FightSide();
            int[] _attackLost, _defenceLost;
            bool _win = _settle(_attack, _defence, out _attackLost, out _defenceLost);
            US2FS_BattleRecord _rec = _record(_attack, _defence, _win, EnumBattleType.PlayerCastleFight, _a, _d);
            _loseSoldiers(_a, _m.getTeamId(), _attackLost);
            if (_d.wallGarrisonTeam != -1)
            {
                _loseSoldiers(_d, _d.wallGarrisonTeam, _defenceLost);
                ServerSession _ds = _sessionOf(_d.uid);
                if (_ds != null)
                    _sendTeams(_ds, new[] { _d.wallGarrisonTeam });
            }
            _m.setFightResult((int)(_win ? MarchFightResultEnum.Win : MarchFightResultEnum.Fail));
            List<GC2GS_ItemInfo> _taken = new List<GC2GS_ItemInfo>();
            if (_win)
            {
                damageWall(_d, _attack.troops - _defence.troops);
                float _room = _load(_a, _m.getTeamId());
                foreach (EnumItemType _type in new[] { EnumItemType.Gold, EnumItemType.Wood, EnumItemType.Stone, EnumItemType.Iron, EnumItemType.Grain })
                {
                    int _n = (int)Math.Min(_room, _stock(_d, _type).Value * plunderShare);
                    if (_n <= 0)
                        continue;
                    _room -= _n;
                    _take(_d, _type, _n);
                    _taken.Add(_itemInfo((int)_type, _n));
                }
                _m.setExtraData(string.Join(";", _taken.ConvertAll(x => x.getItemId() + ":" + x.getQuanity())));
                ServerSession _ds = _sessionOf(_d.uid);
                if (_ds != null && _taken.Count > 0)
                {
                    GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
                    foreach (GC2GS_ItemInfo _i in _taken)
                        _res.getItemList().Add(_itemInfo(_i.getItemId(), _stock(_d, (EnumItemType)_i.getItemId()).Value));
                    _ds.sendMes(_res);
                }
            }
            GC2GS_MailInfo _mine = _warReport(_win ? EnumBattleReport.PCBattle_Win : EnumBattleReport.PCBattle_Lose, _cell, -1, _d);
            _mine.getResources().AddRange(_taken);
            deliverMail(_a.uid, _mine, _rec);
            GC2GS_MailInfo _theirs = _warReport(_win ? EnumBattleReport.PCAtkedBattle_Lose : EnumBattleReport.PCAtkedBattle_Win, _cell, -1, _a);
            _theirs.getResources().AddRange(_taken);
            deliverMail(_d.uid, _theirs, _rec);
        }

        /// <summary>What a won city attack carries home (its extraData: item:count;…).</summary>
        private static List<GC2GS_ItemInfo> _plunder(GC2GS_MyWorldMarchInfo _m)
        {
            List<GC2GS_ItemInfo> _l = new List<GC2GS_ItemInfo>();
            foreach (string _f in (_m.getExtraData() ?? string.Empty).Split(';'))
            {
                string[] _p = _f.Split(':');
                int _id, _n;
                if (_p.Length == 2 && int.TryParse(_p[0], out _id) && int.TryParse(_p[1], out _n))
                    _l.Add(_itemInfo(_id, _n));
            }
            return _l;
        }

        /// <summary>Gives items to the player: resources to the account, other items to the items kept; the player told when online.</summary>
        private void _give(Account _a, List<GC2GS_ItemInfo> _all)
        {
            ServerSession _s = _sessionOf(_a.uid);
            if (_s != null)
            {
                _giveItems(_s, _all);
                return;
            }
            Dictionary<int, int> _kept = itemsOf(_a);
            foreach (GC2GS_ItemInfo _i in _all)
            {
                EnumItemType? _type = ItemTable.ContainsKey(_i.getItemId()) ? ItemTable.ItemsByKey(_i.getItemId()).ItemType : (EnumItemType?)null;
                if (_type.HasValue && _stock(_a, _type.Value).HasValue)
                    _take(_a, _type.Value, -_i.getQuanity());
                else
                {
                    int _have;
                    _kept.TryGetValue(_i.getItemId(), out _have);
                    _kept[_i.getItemId()] = _have + _i.getQuanity();
                }
            }
        }
        #endregion
    }
}
