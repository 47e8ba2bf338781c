// Stand-in for the game server's world map: each player's city cell on the map (handed out
// around the map centre as players first ask), a monster and a resource point put beside each new city (the
// first GrandMapMonster row with its QueueNum teams; the first resource object of GrandMapObject with
// resourcePointStore to gather), the world cities of GrandMapCity (their state, owner and cells kept here),
// the area load (005_001: the player cities, monsters, resource points and world cities), and each player's
// marches (collection, monster, castle and world city attacks and garrisons): a team marches from its city at
// one cell per second (stage speed 1000), a recall turns it back home from where it is, a speed-up doubles the
// speed. A task's monster search (005_049) finds the monster nearest the player's city. Another player's base
// information (001_006: name, level, VIP level, head icon, power and guild; an unknown uid answers 1) for the
// selection's view button.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p001_BasicOp;
using GC2GS.p005_WorldCityOp;
using GC2GS.p031_SpyOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace GameServerStandIn
{
    /// <summary>A monster on the map: its GrandMapMonster row and the monster teams left.</summary>
    public class WorldMonster
    {
        public int monsterId;
        public int remain;
    }

    /// <summary>A resource point on the map: the server's id, its map object (GrandMapObject) and the store left.</summary>
    public class ResourcePoint
    {
        public int id;
        public int refId;
        public float store;
    }

    public partial class GameServer
    {
        /// <summary>Cells between two neighbouring player cities.</summary>
        public int citySpacing = 4;
        /// <summary>A new march's speed (cells per second, times 1000).</summary>
        public int marchSpeed = 1000;
        /// <summary>Each player's city cell, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, Vector2> cityCells = new Dictionary<long, Vector2>();
        /// <summary>Each player's marches, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, List<GC2GS_MyWorldMarchInfo>> marches = new Dictionary<long, List<GC2GS_MyWorldMarchInfo>>();
        /// <summary>The monsters on the map, by cell. Every access holds the lock on world.</summary>
        public readonly Dictionary<Vector2, WorldMonster> monsters = new Dictionary<Vector2, WorldMonster>();
        /// <summary>The resource points on the map, by cell. Every access holds the lock on world.</summary>
        public readonly Dictionary<Vector2, ResourcePoint> resourcePoints = new Dictionary<Vector2, ResourcePoint>();
        /// <summary>What a new resource point holds to gather.</summary>
        public float resourcePointStore = 5000f;
        /// <summary>How much a team gathers a second.</summary>
        public float gatherSpeed = 10f;
        /// <summary>Where a new city's monster and resource point stand, from the city's cell (cities are citySpacing apart, so these cells stay free).</summary>
        public Vector2 monsterOffset = new Vector2(2, 2), resourceOffset = new Vector2(1, 2);
        private int _m_iNextResourceId = 1;

        /// <summary>
        /// The player's city cell: the n-th city sits on the n-th free cell of a square spiral around the map centre.
        /// </summary>
        public Vector2 cityCellOf(Account _a)
        {
            Vector2 _p;
            if (cityCells.TryGetValue(_a.uid, out _p))
                return _p;
            int _n = cityCells.Count;
            int _x = 0, _y = 0, _dx = 1, _dy = 0, _leg = 1, _step = 0, _turns = 0;
            for (int i = 0; i < _n; i++)
            {
                _x += _dx;
                _y += _dy;
                if (++_step == _leg)
                {
                    _step = 0;
                    int _t = _dx; _dx = -_dy; _dy = _t;
                    if (++_turns % 2 == 0)
                        _leg++;
                }
            }
            _p = new Vector2(DmConstant.MapWidth / 2 + _x * citySpacing, DmConstant.MapHeight / 2 + _y * citySpacing);
            cityCells[_a.uid] = _p;
            _placeBeside(_p);
            return _p;
        }

        /// <summary>A monster and a resource point beside a new city, as the tables give them.</summary>
        private void _placeBeside(Vector2 _city)
        {
            if (GrandMapMonsterTable.Count > 0)
            {
                GrandMapMonster _m = GrandMapMonsterTable.GrandMapMonsters(0);
                monsters[_city + monsterOffset] = new WorldMonster { monsterId = _m.Id, remain = Math.Max(_m.QueueNum, 1) };
            }
            for (int i = 0; i < GrandMapObjectTable.Count; i++)
            {
                GrandMapObject _o = GrandMapObjectTable.GrandMapObjects(i);
                if (_o.MapObjectElement == EnumMapObjectElement.None || _o.MapObjectElement == EnumMapObjectElement.City)
                    continue;
                resourcePoints[_city + resourceOffset] = new ResourcePoint { id = _m_iNextResourceId++, refId = _o.Id, store = resourcePointStore };
                break;
            }
        }

        public List<GC2GS_MyWorldMarchInfo> marchesOf(Account _a)
        {
            List<GC2GS_MyWorldMarchInfo> _l;
            if (!marches.TryGetValue(_a.uid, out _l))
                marches[_a.uid] = _l = new List<GC2GS_MyWorldMarchInfo>();
            return _l;
        }

        private static long _nowSeconds()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>Where the march is now, from its stage start, speed and the time since.</summary>
        private static Vector2 _marchPosNow(GC2GS_MyWorldMarchInfo _m)
        {
            Vector2 _start = new Vector2(_m.getStageStartX(), _m.getStageStartY());
            if (_m.getStageType() != (int)MarchingStatus.Marching && _m.getStageType() != (int)MarchingStatus.BackCity)
                return _start;
            Vector2 _end = _m.getStageType() == (int)MarchingStatus.BackCity
                ? new Vector2(_m.getCityX(), _m.getCityY()) : new Vector2(_m.getTargetX(), _m.getTargetY());
            float _dist = (_end - _start).magnitude;
            float _gone = (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - _m.getStageStartTm() * 1000) / 1000f * _m.getStageSpeed() / 1000f;
            if (_dist <= 0f || _gone >= _dist)
                return _end;
            return _start + (_end - _start) * (_gone / _dist);
        }

        /// <summary>
        /// A team sets out from the player's city to (_x, _y), paying _cost of its march token (General's cost of the
        /// target): 1 when the team is already out or has no soldiers, 2 too few tokens, 0 when it sets out.
        /// </summary>
        private int _startMarch(Account _a, int _teamId, float _x, float _y, MarchTypeEnum _type, int _targetTypeId, int _targetId,
            EnumItemType _token, int _cost)
        {
            List<GC2GS_MyWorldMarchInfo> _l = marchesOf(_a);
            List<TeamSlot> _team;
            if (_l.Exists(m => m.getTeamId() == _teamId) || !teamsOf(_a).TryGetValue(_teamId, out _team) || !_team.Exists(x => x.heroId != 0 && x.quantity > 0))
                return 1;
            if (!_spendToken(_a, _token, _cost))
                return 2;
            Vector2 _city = cityCellOf(_a);
            GC2GS_MyWorldMarchInfo _m = new GC2GS_MyWorldMarchInfo();
            _m.setUid(_a.uid);
            _m.setTeamId(_teamId);
            _m.setName(_a.name);
            _m.setIcon(_headIconOf(_a));
            _m.setGuildId(_a.guildId);
            _m.setMarchType((int)_type);
            _m.setStageType((int)MarchingStatus.Marching);
            _m.setCityX(_city.x);
            _m.setCityY(_city.y);
            _m.setTargetX(_x);
            _m.setTargetY(_y);
            _m.setStageStartX(_city.x);
            _m.setStageStartY(_city.y);
            _m.setStageStartTm(_nowSeconds());
            _m.setStageSpeed(marchSpeed);
            _m.setTargetTypeId(_targetTypeId);
            _m.setTargetId(_targetId);
            _l.Add(_m);
            _scheduleStage(_m);
            _marchChanged(_a, _m);
            return 0;
        }

        /// <summary>Takes _cost of the player's hunt or war tokens (the player told); false when too few.</summary>
        private bool _spendToken(Account _a, EnumItemType _token, int _cost)
        {
            int _have = _token == EnumItemType.HuntToken ? _a.huntToken : _a.warToken;
            if (_have < _cost)
                return false;
            if (_cost <= 0)
                return true;
            if (_token == EnumItemType.HuntToken)
                _a.huntToken -= _cost;
            else
                _a.warToken -= _cost;
            _sendRestoreNotice(_a, _token);
            return true;
        }

        /// <summary>A General cost (0 when the table is not loaded).</summary>
        private static int _cost(Func<General, int> _of)
        {
            return GeneralTable.IsLoaded ? _of(GeneralTable.Instance) : 0;
        }

        /// <summary>
        /// The march list of a player (005_038): its own marches, and other players' marches on their way to its city
        /// or at it.
        /// </summary>
        private List<GC2GS_MyWorldMarchInfo> _marchListOf(Account _a)
        {
            List<GC2GS_MyWorldMarchInfo> _l = new List<GC2GS_MyWorldMarchInfo>(marchesOf(_a));
            Vector2 _city = cityCellOf(_a);
            foreach (KeyValuePair<long, List<GC2GS_MyWorldMarchInfo>> _p in marches)
            {
                if (_p.Key == _a.uid)
                    continue;
                foreach (GC2GS_MyWorldMarchInfo _m in _p.Value)
                    if (new Vector2(_m.getTargetX(), _m.getTargetY()) == _city && _m.getStageType() != (int)MarchingStatus.BackCity)
                        _l.Add(_m);
            }
            return _l;
        }

        private void _sendMarchList(Account _a)
        {
            ServerSession _s = _sessionOf(_a.uid);
            if (_s == null)
                return;
            GC2GS_005_038_GetMarchedFutureListRes _r = new GC2GS_005_038_GetMarchedFutureListRes();
            _r.setMarchList(_marchListOf(_a));
            _s.sendMes(_r);
        }

        /// <summary>A team on a guild member's wall, as the wall's garrison list shows it.</summary>
        private GC2GS_GarrisonUserInfo _garrisonInfo(Account _a, int _teamId)
        {
            GC2GS_GarrisonUserInfo _g = new GC2GS_GarrisonUserInfo();
            _g.setUid(_a.uid);
            _g.setName(_a.name);
            _g.setTeamId(_teamId);
            foreach (TeamSlot _slot in teamsOf(_a)[_teamId])
            {
                if (_slot.heroId == 0)
                    continue;
                GC2GS_GarrisonActorInfo _h = new GC2GS_GarrisonActorInfo();
                _h.setActorItemId(_slot.heroId);
                _h.setLevel(heroesOf(_a)[_slot.heroId].level);
                _h.setSoldierType(_slot.armyType);
                _h.setSoldiers(_slot.quantity);
                _g.getGarrisonTeam().Add(_h);
            }
            return _g;
        }

        private void registerWorldMap()
        {
            on<GC2GS_005_001_LoadWorldCity>((s, m) =>
            {
                // every player's city; the areas are not told apart
                GC2GS_005_001_LoadWorldCityRes _r = new GC2GS_005_001_LoadWorldCityRes();
                _r.setAreaId(m.getAreaId());
                cityCellOf(s.account);
                foreach (Account _a in world.accountsByUid.Values)
                {
                    if (!cityCells.ContainsKey(_a.uid))
                        continue;
                    Vector2 _p = cityCells[_a.uid];
                    GC2GS_WorldCityUserInfo _u = new GC2GS_WorldCityUserInfo();
                    _u.setUid(_a.uid);
                    _u.setName(_a.name);
                    _u.setGuildId(_a.guildId);
                    _u.setCastleLevel(_a.level);
                    _u.setPosX(_p.x);
                    _u.setPosY(_p.y);
                    _r.getUserList().Add(_u);
                }
                foreach (KeyValuePair<Vector2, WorldMonster> _m in monsters)
                {
                    GC2GS_WorldMonsterInfo _i = new GC2GS_WorldMonsterInfo();
                    _i.setPosX((int)_m.Key.x);
                    _i.setPosY((int)_m.Key.y);
                    _i.setMonsterId(_m.Value.monsterId);
                    _i.setRemainNum(_m.Value.remain);
                    _r.getMonsterList().Add(_i);
                }
                foreach (KeyValuePair<Vector2, ResourcePoint> _p in resourcePoints)
                {
                    GC2GS_WorldResourceInfo _i = new GC2GS_WorldResourceInfo();
                    _i.setId(_p.Value.id);
                    _i.setRefId(_p.Value.refId);
                    _i.setPosX((int)_p.Key.x);
                    _i.setPosY((int)_p.Key.y);
                    _i.setStore(_p.Value.store);
                    _i.setSpeed(gatherSpeed);
                    _r.getResourceList().Add(_i);
                }
                foreach (WorldCity _c in worldCitiesNow())
                    _r.getCityList().Add(_worldCityInfo(_c));
                s.sendMes(_r);
            });
            on<GC2GS_005_003_MarchCollection>((s, m) =>
            {
                // to the resource point of that id on the cell (none: 3)
                GC2GS_005_003_MarchCollectionRes _r = new GC2GS_005_003_MarchCollectionRes();
                _r.setTeamId(m.getTeamId());
                ResourcePoint _p;
                if (!resourcePoints.TryGetValue(new Vector2(m.getPosX(), m.getPosY()), out _p) || _p.id != m.getResId())
                    _r.setResultCode(3);
                else
                    _r.setResultCode(_startMarch(s.account, m.getTeamId(), m.getPosX(), m.getPosY(), MarchTypeEnum.Collection, _p.refId, _p.id,
                        EnumItemType.WarToken, _cost(g => g.GatherCostNum)));
                s.sendMes(_r);
            });
            on<GC2GS_005_011_MarchMonster>((s, m) =>
            {
                // to the monster on the cell (none: 3), for General's hunt tokens of its rank
                GC2GS_005_011_MarchMonsterRes _r = new GC2GS_005_011_MarchMonsterRes();
                _r.setTeamId(m.getTeamId());
                WorldMonster _monster;
                if (!monsters.TryGetValue(new Vector2(m.getPosX(), m.getPosY()), out _monster))
                    _r.setResultCode(3);
                else
                {
                    bool _normal = GrandMapMonsterTable.GrandMapMonstersByKey(_monster.monsterId).Rank == EnumMonsterRank.Normal;
                    _r.setResultCode(_startMarch(s.account, m.getTeamId(), m.getPosX(), m.getPosY(), MarchTypeEnum.Monster, _monster.monsterId, 0,
                        EnumItemType.HuntToken, _cost(g => _normal ? g.NormalMonsterCostNum : g.EliteMonsterCostNum)));
                }
                s.sendMes(_r);
            });
            on<GC2GS_005_017_MarchHitCastle>((s, m) =>
            {
                GC2GS_005_017_MarchHitCastleRes _r = new GC2GS_005_017_MarchHitCastleRes();
                _r.setTeamId(m.getTeamId());
                _r.setResultCode(_startMarch(s.account, m.getTeamId(), m.getPosX(), m.getPosY(), MarchTypeEnum.OtherCastles, 0, 0,
                    EnumItemType.WarToken, _cost(g => g.AttackCityCostNum)));
                s.sendMes(_r);
            });
            on<GC2GS_005_018_MarchGarrison>((s, m) =>
            {
                GC2GS_005_018_MarchGarrisonRes _r = new GC2GS_005_018_MarchGarrisonRes();
                _r.setTeamId(m.getTeamId());
                _r.setResultCode(_startMarch(s.account, m.getTeamId(), m.getPosX(), m.getPosY(), MarchTypeEnum.Garrison, 0, 0,
                    EnumItemType.WarToken, _cost(g => g.HelpDefenseCostNum)));
                s.sendMes(_r);
            });
            on<GC2GS_005_008_MarchCancle>((s, m) =>
            {
                // the team turns home from where it is now, one recall token (item 37) for a team on its way out;
                // a team not out, already coming home or without the token answers 1
                GC2GS_005_008_MarchCancleRes _r = new GC2GS_005_008_MarchCancleRes();
                _r.setTeamId(m.getTeamId());
                GC2GS_MyWorldMarchInfo _m = marchesOf(s.account).Find(x => x.getTeamId() == m.getTeamId());
                if (_m == null || _m.getStageType() == (int)MarchingStatus.BackCity
                    || (_m.getStageType() == (int)MarchingStatus.Marching && !_useItem(s, recallTokenItem)))
                    _r.setResultCode(1);
                else
                    _recall(s.account, _m);
                s.sendMes(_r);
            });
            on<GC2GS_005_009_MarchAccelerate>((s, m) =>
            {
                // the stage goes on from where the team is, twice as fast, for one march speed-up item; a team not on
                // the road or a player without the item answers 1
                GC2GS_005_009_MarchAccelerateRes _r = new GC2GS_005_009_MarchAccelerateRes();
                _r.setTeamId(m.getTeamId());
                GC2GS_MyWorldMarchInfo _m = marchesOf(s.account).Find(x => x.getTeamId() == m.getTeamId());
                int _item = 0;
                foreach (int _id in itemsOf(s.account).Keys)
                    if (ItemTable.ContainsKey(_id) && ItemTable.ItemsByKey(_id).ItemType == EnumItemType.MarchSpeedUp)
                        _item = _id;
                if (_m == null || (_m.getStageType() != (int)MarchingStatus.Marching && _m.getStageType() != (int)MarchingStatus.BackCity)
                    || _item == 0 || !_useItem(s, _item))
                    _r.setResultCode(1);
                else
                {
                    Vector2 _p = _marchPosNow(_m);
                    _m.setStageStartX(_p.x);
                    _m.setStageStartY(_p.y);
                    _m.setStageStartTm(_nowSeconds());
                    _m.setStageSpeed(_m.getStageSpeed() * 2);
                    _m.setAcceleCount(_m.getAcceleCount() + 1);
                    _scheduleStage(_m);
                }
                s.sendMes(_r);
            });
            on<GC2GS_005_038_GetMarchedFutureList>((s, m) =>
            {
                GC2GS_005_038_GetMarchedFutureListRes _r = new GC2GS_005_038_GetMarchedFutureListRes();
                _r.setMarchList(_marchListOf(s.account));
                s.sendMes(_r);
            });
            on<GC2GS_001_006_GetOtherBaseInfo>((s, m) =>
            {
                GC2GS_001_006_GetOtherBaseInfoRes _r = new GC2GS_001_006_GetOtherBaseInfoRes();
                Account _a;
                if (!world.accountsByUid.TryGetValue(m.getUid(), out _a))
                    _r.setResult(1);
                else
                {
                    LordGrowth _g = growthOf(_a);
                    Guild _guild;
                    _r.setUid(_a.uid);
                    _r.setName(_a.name);
                    _r.setLevel(_a.level);
                    _r.setVipLevel(_g.vipLevel);
                    _r.setIcon(_headIconOf(_a));
                    _r.setPower(_g.power);
                    if (_a.guildId != 0 && world.guilds.TryGetValue(_a.guildId, out _guild))
                    {
                        _r.setGuildId(_guild.id);
                        _r.setGuildName(_guild.name);
                        _r.setGuildCode(_guild.code);
                    }
                }
                s.sendMes(_r);
            });
            on<GC2GS_005_049_TaskCheckMonster>((s, m) =>
            {
                // the monster nearest the player's city (none: monster 0)
                GC2GS_005_049_TaskCheckMonsterRes _r = new GC2GS_005_049_TaskCheckMonsterRes();
                _r.setTaskId(m.getTaskId());
                Vector2 _city = cityCellOf(s.account);
                float _best = float.MaxValue;
                foreach (KeyValuePair<Vector2, WorldMonster> _m in monsters)
                {
                    float _d = (_m.Key - _city).magnitude;
                    if (_d >= _best)
                        continue;
                    _best = _d;
                    _r.setMonsterId(_m.Value.monsterId);
                    _r.setPosX((int)_m.Key.x);
                    _r.setPosY((int)_m.Key.y);
                }
                s.sendMes(_r);
            });
        }

        /// <summary>A world city's cell from the city table (the map centre when the table is not loaded).</summary>
        private static Vector2 _worldCityCell(int _cityId)
        {
            if (GrandMapCityTable.ContainsKey(_cityId))
            {
                GrandMapCity _c = GrandMapCityTable.GrandMapCitysByKey(_cityId);
                return new Vector2(_c.PosX, _c.PosY);
            }
            return new Vector2(DmConstant.MapWidth / 2, DmConstant.MapHeight / 2);
        }
    }
}
