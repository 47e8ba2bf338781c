// Stand-in for the game server's guild cities: a world city (WorldMapCityServer) becomes a guild's own
// once that guild holds every one of its cells, taken by its members' attacks from the world map, and stays its own
// until another guild holds them all or it is abandoned; the members online are told (010_046 a city gained, 010_048
// one lost). The guild's cities (010_041, with the player's world city visits today), every world city's owner and
// state (005_039), the president's abandon (010_042: after General's AbandonGuildCityCountDown seconds the city is let
// go, its cells and defending teams back to the city, the guild's garrisons there sent home) and its cancel (010_064),
// and the president's level up (010_049: the next level's GrandMapCityLevelInfo row, its UpgradeProsperity paid from the
// guild's prosperity; no answer when the city is at its last level or the prosperity is short).
using System;
using System.Collections.Generic;
using System.Threading;
using GC2GS;
using GC2GS.p005_WorldCityOp;
using GC2GS.p010_GuildOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>Result codes of an abandon or its cancel: not the guild's city, already (or not) being abandoned.</summary>
        private const int _c_NotGuildCity = 3, _c_AbandonState = 4;

        /// <summary>The cities being abandoned (by city id): when they are let go, and the timer that lets them go.</summary>
        private readonly Dictionary<int, KeyValuePair<DateTime, Timer>> _m_dAbandons = new Dictionary<int, KeyValuePair<DateTime, Timer>>();

        private void registerGuildCities()
        {
            on<GC2GS_010_041_GuildOwnCityList>((s, m) =>
            {
                GC2GS_010_041_GuildOwnCityListRes _r = new GC2GS_010_041_GuildOwnCityListRes();
                Guild _g = _guildOf(s.account);
                if (_g != null)
                    foreach (WorldCity _c in guildCitiesOf(_g))
                        _r.getCityList().Add(_guildCityInfo(_c));
                _r.setVisitCityTimes(_visitsToday(s.account).Count);
                s.sendMes(_r);
            });
            on<GC2GS_005_039_GetCityInfoList>((s, m) =>
            {
                GC2GS_005_039_GetCityInfoListRes _r = new GC2GS_005_039_GetCityInfoListRes();
                foreach (WorldCity _c in worldCitiesNow())
                {
                    GC2GS_WorldCityBriefInfo _i = new GC2GS_WorldCityBriefInfo();
                    _i.setCityId(_c.id);
                    _i.setLevel(_c.level);
                    _i.setCityState(_c.state);
                    _i.setGuildId(_c.ownGuildId);
                    Guild _g;
                    if (world.guilds.TryGetValue(_c.ownGuildId, out _g))
                    {
                        _i.setGuildCode(_g.code);
                        _i.setGuildName(_g.name);
                        _i.setFlagInfo(_g.flagInfo);
                    }
                    _r.getCityList().Add(_i);
                }
                s.sendMes(_r);
            });
            on<GC2GS_010_042_GuildAbandonOwnCity>((s, m) =>
            {
                GC2GS_010_042_GuildAbandonOwnCityRes _r = new GC2GS_010_042_GuildAbandonOwnCityRes();
                _r.setCitySid(m.getCitySid());
                _r.setResultCode(_byLeader(s.account, false, _g =>
                {
                    WorldCity _c = _guildCity(_g, m.getCitySid());
                    if (_c == null)
                        return _c_NotGuildCity;
                    if (_m_dAbandons.ContainsKey(_c.id))
                        return _c_AbandonState;
                    int _seconds = GeneralTable.IsLoaded ? GeneralTable.Instance.AbandonGuildCityCountDown : 0;
                    Timer _t = new Timer(_ =>
                    {
                        lock (world)
                            if (_m_dAbandons.ContainsKey(_c.id) && _m_dAbandons[_c.id].Key <= DateTime.UtcNow)
                                _letGo(_c);
                    });
                    _m_dAbandons[_c.id] = new KeyValuePair<DateTime, Timer>(DateTime.UtcNow.AddSeconds(_seconds), _t);
                    _t.Change(_seconds * 1000L, Timeout.Infinite);
                    return 0;
                }));
                s.sendMes(_r);
            });
            on<GC2GS_010_064_GuildAbandonCancel>((s, m) =>
            {
                GC2GS_010_064_GuildAbandonCancelRes _r = new GC2GS_010_064_GuildAbandonCancelRes();
                _r.setCitySid(m.getCitySid());
                _r.setResultCode(_byLeader(s.account, false, _g =>
                {
                    WorldCity _c = _guildCity(_g, m.getCitySid());
                    if (_c == null)
                        return _c_NotGuildCity;
                    if (!_m_dAbandons.ContainsKey(_c.id))
                        return _c_AbandonState;
                    _stopAbandon(_c);
                    return 0;
                }));
                s.sendMes(_r);
            });
            on<GC2GS_010_049_GuildCityLevelUp>((s, m) =>
            {
                Guild _g = _guildOf(s.account);
                WorldCity _c = _g == null ? null : _guildCity(_g, m.getCitySid());
                if (_c == null || _g.jobs[s.account.uid] != (int)GuildJob.President)
                    return;
                int _next = TransitionUtil.GetGrandMapCityLevelInfoID(GrandMapCityTable.GrandMapCitysByKey(_c.id).CityType, _c.level + 1);
                GrandMapCityLevelInfo _row = GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(_next);
                if (_row.Id != _next || _g.prosperity < _row.UpgradeProsperity)
                    return;
                _g.prosperity -= _row.UpgradeProsperity;
                _c.level++;
                GC2GS_010_051_GuildProsperityUpdateRes _p = new GC2GS_010_051_GuildProsperityUpdateRes();
                _p.setGuildProsperity(_g.prosperity);
                _toMembers(_g, _p);
                GC2GS_010_049_GuildCityLevelUpRes _r = new GC2GS_010_049_GuildCityLevelUpRes();
                _r.setCity(_guildCityInfo(_c));
                _toMembers(_g, _r);
            });
        }

        /// <summary>The world cities the guild holds as its own.</summary>
        public List<WorldCity> guildCitiesOf(Guild _g)
        {
            return worldCitiesNow().FindAll(c => c.ownGuildId == _g.id);
        }

        private WorldCity _guildCity(Guild _g, long _sid)
        {
            return guildCitiesOf(_g).Find(c => c.id == _sid);
        }

        private GC2GS_GuildCityInfo _guildCityInfo(WorldCity _c)
        {
            GC2GS_GuildCityInfo _i = new GC2GS_GuildCityInfo();
            _i.setSid(_c.id);
            _i.setServerId(serverId);
            _i.setCityId(_c.id);
            _i.setLevel(_c.level);
            _i.setState(_c.state);
            _i.setOwnGuildId(_c.ownGuildId);
            KeyValuePair<DateTime, Timer> _abandon;
            if (_m_dAbandons.TryGetValue(_c.id, out _abandon))
            {
                _i.setIsAbandon(true);
                _i.setStateRemain(Math.Max(0, (int)Math.Ceiling((_abandon.Key - DateTime.UtcNow).TotalSeconds)));
            }
            return _i;
        }

        /// <summary>
        /// A cell of the city was taken (WorldMapCityServer): once one guild holds every cell, the city is that guild's own
        /// (its former owner loses it).
        /// </summary>
        private void _worldCityCellTaken(WorldCity _c)
        {
            long _guildId = 0;
            int _cells = GrandMapCityTable.GrandMapCitysByKey(_c.id).Occupy * GrandMapCityTable.GrandMapCitysByKey(_c.id).Occupy;
            for (int i = 1; i <= _cells; i++)
            {
                long _holder;
                if (!_c.gridGuilds.TryGetValue(i, out _holder) || _holder == 0 || (_guildId != 0 && _holder != _guildId))
                    return;
                _guildId = _holder;
            }
            if (_guildId == _c.ownGuildId)
                return;
            _stopAbandon(_c);
            _toldLost(_c);
            _c.ownGuildId = _guildId;
            Guild _g;
            if (world.guilds.TryGetValue(_guildId, out _g))
            {
                GC2GS_010_046_GuildOwnCityAddRes _r = new GC2GS_010_046_GuildOwnCityAddRes();
                _r.setCity(_guildCityInfo(_c));
                _toMembers(_g, _r);
            }
        }

        /// <summary>The abandon's time is up: the city is nobody's, its cells and defending teams back, the guild's garrisons home.</summary>
        private void _letGo(WorldCity _c)
        {
            _stopAbandon(_c);
            _toldLost(_c);
            foreach (KeyValuePair<int, List<GC2GS_MyWorldMarchInfo>> _cell in _c.garrisons)
                foreach (GC2GS_MyWorldMarchInfo _g in _cell.Value.ToArray())
                    if (_g.getGuildId() == _c.ownGuildId)
                        _recall(world.accountsByUid[_g.getUid()], _g);
            _c.gridGuilds.Clear();
            _c.npcBeaten = 0;
            _c.ownGuildId = 0;
        }

        /// <summary>The city's owner, if any, is told it has lost it.</summary>
        private void _toldLost(WorldCity _c)
        {
            Guild _g;
            if (!world.guilds.TryGetValue(_c.ownGuildId, out _g))
                return;
            GC2GS_010_048_GuildOwnCityDelRes _r = new GC2GS_010_048_GuildOwnCityDelRes();
            _r.setCitySid(_c.id);
            _toMembers(_g, _r);
        }

        private void _stopAbandon(WorldCity _c)
        {
            KeyValuePair<DateTime, Timer> _abandon;
            if (!_m_dAbandons.TryGetValue(_c.id, out _abandon))
                return;
            _abandon.Value.Dispose();
            _m_dAbandons.Remove(_c.id);
        }
    }
}
