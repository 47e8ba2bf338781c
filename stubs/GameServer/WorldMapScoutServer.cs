// Stand-in for the game server's scouting: a player scouts a player's city (031_005 answers the
// scout's seconds, the target city's InsightEye level and no shield; 031_002 sends the scout) at the march speed, up
// to its InsightEye's BuildingScout Capacity scouts at once (none without the building: the scout is refused, its
// list unchanged). The scouted player is told (031_003, a spied entry) while it lasts; at its end both lists drop it
// (031_006 with its whole value done, 031_003 likewise) and each player gets a war report (ScoutTerritory_Success,
// ScoutTerritoryBeSpied). 031_001 lists a player's scouts and the scouts against it. A scout is sped up (031_004) for a
// march speed-up item (the client counts item 29): the rest of its way goes twice as fast from where it is, both players
// told (031_004 with its value done and its new stage, 031_003); without the item or the scout, no answer.
using System;
using System.Collections.Generic;
using System.Threading;
using GC2GS;
using GC2GS.p031_SpyOp;
using SLGGame.RefData;
using UnityEngine;

namespace GameServerStandIn
{
    /// <summary>A scout on its way: who sends it, whose city it scouts, where, its whole way and the part done (in seconds at
    /// the march speed) before its stage, which runs from startTime until endTime, and its speed-ups.</summary>
    public class Scout
    {
        public long id;
        public long spyUid, targetUid;
        public Vector2 cell;
        public long startTime, endTime;
        public long total, completed;
        public int speedUps;
        public Timer timer;
    }

    public partial class GameServer
    {
        /// <summary>The scouts under way. Every access holds the lock on world.</summary>
        public readonly List<Scout> scouts = new List<Scout>();

        /// <summary>The player's building of the type; null when it has none.</summary>
        private CityBuilding _buildingOf(Account _a, EnumBuildingType _type)
        {
            return cityOf(_a).buildings.Find(b => BuildingInfoTable.Count > 0 && BuildingInfoTable.BuildingInfosByKey(b.refId).Id == b.refId
                && BuildingInfoTable.BuildingInfosByKey(b.refId).BuildingType == _type);
        }

        /// <summary>How many scouts the player may have out at once: its InsightEye's BuildingScout Capacity (0 without one).</summary>
        private int _scoutCapacity(Account _a)
        {
            CityBuilding _eye = _buildingOf(_a, EnumBuildingType.InsightEye);
            if (_eye == null || BuildingScoutTable.Count == 0)
                return 0;
            int _key = 10000 + _eye.refId * 100 + Math.Max(_eye.level, 1);
            BuildingScout _row = BuildingScoutTable.BuildingScoutsByKey(_key);
            return _row.Id == _key ? _row.Capacity : 0;
        }

        /// <summary>The seconds a scout from the player's city to the cell takes, at the march speed.</summary>
        private int _scoutSeconds(Account _a, Vector2 _cell)
        {
            return Math.Max(1, Mathf.CeilToInt((_cell - cityCellOf(_a)).magnitude / (marchSpeed / 1000f)));
        }

        private static SpyInfo _spyInfo(Scout _s, bool _done)
        {
            SpyInfo _i = new SpyInfo();
            _i.setId(_s.id);
            _i.setTotalValue(_s.total);
            _i.setCompletedValue(_done ? _s.total : _s.completed);
            _i.setStageStartTime(_s.startTime);
            _i.setStageEndTime(_s.endTime);
            _i.setX((int)_s.cell.x);
            _i.setY((int)_s.cell.y);
            _i.setSpeedUpTimes(_s.speedUps);
            return _i;
        }

        private SpiedInfo _spiedInfo(Scout _s, bool _done)
        {
            Account _spy = world.accountsByUid[_s.spyUid];
            Guild _g;
            SpiedInfo _i = new SpiedInfo();
            _i.setId(_s.id);
            _i.setRemainingTime(_done ? 0 : Math.Max(0, _s.endTime - _nowSeconds()));
            _i.setTotalValue(_s.total);
            _i.setCompletedValue(_done ? _s.total : _s.completed);
            _i.setX((int)_s.cell.x);
            _i.setY((int)_s.cell.y);
            _i.setSpyUid(_spy.uid);
            _i.setSpyName(_spy.name);
            _i.setLevel(_spy.level);
            _i.setSpyIcon(_headIconOf(_spy));
            _i.setSpyGuildCode(_spy.guildId != 0 && world.guilds.TryGetValue(_spy.guildId, out _g) ? _g.code : string.Empty);
            return _i;
        }

        /// <summary>The scout is over: both players' lists drop it, each gets its report.</summary>
        private void _scoutOver(Scout _s)
        {
            if (!scouts.Remove(_s))
                return;
            _s.timer?.Dispose();
            GC2GS_031_006_SpyInfoNotify _mine = new GC2GS_031_006_SpyInfoNotify();
            _mine.setSpyInfo(_spyInfo(_s, true));
            _sessionOf(_s.spyUid)?.sendMes(_mine);
            GC2GS_031_003_SpiedInfoNotify _theirs = new GC2GS_031_003_SpiedInfoNotify();
            _theirs.setSpiedInfo(_spiedInfo(_s, true));
            _sessionOf(_s.targetUid)?.sendMes(_theirs);
            deliverMail(_s.spyUid, _warReport(EnumBattleReport.ScoutTerritory_Success, _s.cell, -1, world.accountsByUid[_s.targetUid]));
            deliverMail(_s.targetUid, _warReport(EnumBattleReport.ScoutTerritoryBeSpied, _s.cell, -1, world.accountsByUid[_s.spyUid]));
        }

        private void registerScouting()
        {
            on<GC2GS_031_001_SpyInfo>((s, m) =>
            {
                GC2GS_031_001_SpyInfoRes _r = new GC2GS_031_001_SpyInfoRes();
                foreach (Scout _s in scouts)
                {
                    if (_s.spyUid == s.account.uid)
                        _r.getSpyInfoList().Add(_spyInfo(_s, false));
                    if (_s.targetUid == s.account.uid)
                        _r.getSpiedInfoList().Add(_spiedInfo(_s, false));
                }
                s.sendMes(_r);
            });
            on<GC2GS_031_005_SelectSpyTarget>((s, m) =>
            {
                Vector2 _cell = new Vector2(m.getX(), m.getY());
                Account _target = _cityOwnerAt(_cell);
                GC2GS_031_005_SelectSpyTargetRes _r = new GC2GS_031_005_SelectSpyTargetRes();
                _r.setX(m.getX());
                _r.setY(m.getY());
                CityBuilding _eye = _target == null ? null : _buildingOf(_target, EnumBuildingType.InsightEye);
                _r.setInsightEyeLvl(_eye == null ? 0 : _eye.level);
                _r.setSpySpendTimeSec(_scoutSeconds(s.account, _cell));
                s.sendMes(_r);
            });
            on<GC2GS_031_002_DoSpy>((s, m) =>
            {
                // a player's city only, within the scouts the player's InsightEye allows; refused: no answer
                Vector2 _cell = new Vector2(m.getX(), m.getY());
                Account _target = _cityOwnerAt(_cell);
                if (_target == null || _target == s.account || scouts.FindAll(x => x.spyUid == s.account.uid).Count >= _scoutCapacity(s.account))
                    return;
                Scout _s = new Scout { id = world.newId(), spyUid = s.account.uid, targetUid = _target.uid, cell = _cell, startTime = _nowSeconds() };
                _s.total = _scoutSeconds(s.account, _cell);
                _s.endTime = _s.startTime + _s.total;
                scouts.Add(_s);
                _s.timer = new Timer(_ => { lock (world) _scoutOver(_s); }, null, (_s.endTime - _s.startTime) * 1000, Timeout.Infinite);
                GC2GS_031_002_DoSpyRes _r = new GC2GS_031_002_DoSpyRes();
                _r.setSpyInfo(_spyInfo(_s, false));
                s.sendMes(_r);
                GC2GS_031_003_SpiedInfoNotify _n = new GC2GS_031_003_SpiedInfoNotify();
                _n.setSpiedInfo(_spiedInfo(_s, false));
                _sessionOf(_target.uid)?.sendMes(_n);
            });
            on<GC2GS_031_004_SpeedUpSpy>((s, m) =>
            {
                Scout _s = scouts.Find(x => x.id == m.getSpyId() && x.spyUid == s.account.uid);
                int _item = 0;
                foreach (int _id in itemsOf(s.account).Keys)
                    if (ItemTable.ContainsKey(_id) && ItemTable.ItemsByKey(_id).ItemType == EnumItemType.MarchSpeedUp)
                        _item = _id;
                if (_s == null || _item == 0 || !_useItem(s, _item))
                    return;
                long _now = _nowSeconds();
                if (_s.endTime > _s.startTime)
                    _s.completed += (_s.total - _s.completed) * Math.Min(_now - _s.startTime, _s.endTime - _s.startTime) / (_s.endTime - _s.startTime);
                _s.endTime = _now + (Math.Max(0, _s.endTime - _now) + 1) / 2;
                _s.startTime = _now;
                _s.speedUps++;
                _s.timer.Change((_s.endTime - _now) * 1000, Timeout.Infinite);
                GC2GS_031_004_SpeedUpSpyRes _r = new GC2GS_031_004_SpeedUpSpyRes();
                _r.setSpyInfo(_spyInfo(_s, false));
                s.sendMes(_r);
                GC2GS_031_003_SpiedInfoNotify _n = new GC2GS_031_003_SpiedInfoNotify();
                _n.setSpiedInfo(_spiedInfo(_s, false));
                _sessionOf(_s.targetUid)?.sendMes(_n);
            });
        }

        /// <summary>No scout ends any more (the server stops).</summary>
        private void _stopScouts()
        {
            foreach (Scout _s in scouts)
                _s.timer?.Dispose();
            scouts.Clear();
        }
    }
}
