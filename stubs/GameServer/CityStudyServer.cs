// Stand-in for the game server's studies of the city: the institute's sciences (015_001-004,
// ScienceDoc: a row a level, its cost and time to the next, its required building levels and sciences, as
// many at a time as the player's science queues) and the pet school's astrologies (017_001-003, AstrologyDoc:
// a row a level, its cost; the client keeps no astrology time, so a level takes astrologySecPerLevel seconds a
// level reached, one at a time) and the ordnance's apparatuses (003_012-014, ArmyApparatus: a row a level,
// the next one's id the row's + 1, the next row's cost and required buildings; each of the four kinds is at
// level 0 once the ordnance stands; apparatusSecPerLevel seconds a level reached, one at a time; at once for
// nothing but its cost, as the client quotes it). A study by time runs its timer (100_028, the level's row id)
// and ends with its notice (100_021, 100_023, 100_018 with the next row; a science's level also with the city's passive effects, 100_022); a science may be finished at once for the diamonds of its time beyond the free time (015_001 type 1). Each is
// sped up as the other queues are and cancelled with its whole cost back (the timer goes out at 0 left). The
// levels (every science and astrology from level 0, as the apparatuses) go with their building's feature bytes, and the sciences answer 015_004.
using System;
using System.Collections.Generic;
using System.Threading;
using ALBasicProtocolPack;
using GC2GS;
using GC2GS.p003_BldgOp;
using GC2GS.p003_BldgOp.Extra;
using GC2GS.p015_StudyOp;
using GC2GS.p017_AstrologyOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A study running by time: the level row it studies from, the cost taken, its end and its timer.</summary>
    public class StudyRun
    {
        public int docId;
        public int total;
        public DateTime end;
        public Timer timer;
        public List<KeyValuePair<EnumItemType, int>> paid = new List<KeyValuePair<EnumItemType, int>>();
    }

    /// <summary>A player's studies of one kind: the level of each (science or astrology id) and those running.</summary>
    public class PlayerStudies
    {
        public readonly Dictionary<int, int> levels = new Dictionary<int, int>();
        public readonly Dictionary<int, StudyRun> running = new Dictionary<int, StudyRun>();
    }

    public partial class GameServer
    {
        /// <summary>The seconds an astrology, an apparatus takes a level it reaches.</summary>
        public int astrologySecPerLevel = 2, apparatusSecPerLevel = 2;
        /// <summary>Each player's studies by kind (the timer type of the kind), by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, Dictionary<TimerTypeEnum, PlayerStudies>> studies = new Dictionary<long, Dictionary<TimerTypeEnum, PlayerStudies>>();

        public PlayerStudies studiesOf(Account _a, TimerTypeEnum _kind)
        {
            Dictionary<TimerTypeEnum, PlayerStudies> _all;
            if (!studies.TryGetValue(_a.uid, out _all))
                studies[_a.uid] = _all = new Dictionary<TimerTypeEnum, PlayerStudies>();
            PlayerStudies _s;
            if (!_all.TryGetValue(_kind, out _s))
                _all[_kind] = _s = new PlayerStudies();
            return _s;
        }

        /// <summary>What a study's level row says: its id (science or astrology), level, cost, time and top level; null for an unknown row.</summary>
        private class StudyRow
        {
            public int key, level, time, maxLevel;
            public List<StructBuildingUpgradeCost> cost = new List<StructBuildingUpgradeCost>();
            public List<int> requireBuildings = new List<int>(), requireStudies = new List<int>();
        }

        private StudyRow _studyRow(TimerTypeEnum _kind, int _docId)
        {
            StudyRow _r = new StudyRow();
            if (_kind == TimerTypeEnum.Institute_Study)
            {
                ScienceDoc? _found = null;
                for (int i = 0; i < ScienceDocTable.Count; i++)
                    if (ScienceDocTable.ScienceDocs(i).Id == _docId)
                        _found = ScienceDocTable.ScienceDocs(i);
                if (!_found.HasValue)
                    return null;
                ScienceDoc _doc = _found.Value;
                _r.key = _doc.ScienceId;
                _r.level = _doc.ScienceLv;
                _r.time = _doc.CostTime;
                for (int i = 0; i < ScienceTypeDocTable.Count; i++)
                    if (ScienceTypeDocTable.ScienceTypeDocs(i).Id == _doc.ScienceId)
                        _r.maxLevel = ScienceTypeDocTable.ScienceTypeDocs(i).ScienceLvLimt;
                for (int i = 0; i < _doc.CostTypeLength; i++)
                    _r.cost.Add(_doc.CostType(i).Value);
                for (int i = 0; i < _doc.RequireId1Length; i++)
                    _r.requireBuildings.Add(_doc.RequireId1(i));
                for (int i = 0; i < _doc.RequireId2Length; i++)
                    if (_doc.RequireId2(i) != 0)
                        _r.requireStudies.Add(_doc.RequireId2(i));
                return _r;
            }
            if (_kind == TimerTypeEnum.Ordnance_ApparatusUp)
            {
                ArmyApparatus? _app = null, _next = null;
                for (int i = 0; i < ArmyApparatusTable.Count; i++)
                {
                    if (ArmyApparatusTable.ArmyApparatuss(i).Id == _docId)
                        _app = ArmyApparatusTable.ArmyApparatuss(i);
                    if (ArmyApparatusTable.ArmyApparatuss(i).Id == _docId + 1)
                        _next = ArmyApparatusTable.ArmyApparatuss(i);
                }
                if (!_app.HasValue)
                    return null;
                _r.key = (int)_app.Value.AppType;
                _r.level = _app.Value.AppLv;
                _r.time = apparatusSecPerLevel * (_r.level + 1);
                _r.maxLevel = _next.HasValue ? _r.level + 1 : _r.level;
                if (_next.HasValue)
                {
                    for (int i = 0; i < _next.Value.CostTypeLength; i++)
                        _r.cost.Add(_next.Value.CostType(i).Value);
                    for (int i = 0; i < _next.Value.RequireBuildingLength; i++)
                        _r.requireBuildings.Add(_next.Value.RequireBuilding(i));
                }
                return _r;
            }
            AstrologyDoc? _astrology = null;
            for (int i = 0; i < AstrologyDocTable.Count; i++)
                if (AstrologyDocTable.AstrologyDocs(i).Id == _docId)
                    _astrology = AstrologyDocTable.AstrologyDocs(i);
            if (!_astrology.HasValue)
                return null;
            _r.key = _astrology.Value.PassiveType;
            _r.level = _astrology.Value.SkillLv;
            _r.time = astrologySecPerLevel * (_r.level + 1);
            for (int i = 0; i < AstrologyTypeDocTable.Count; i++)
                if (AstrologyTypeDocTable.AstrologyTypeDocs(i).Id == _r.key)
                    _r.maxLevel = AstrologyTypeDocTable.AstrologyTypeDocs(i).SkillLvMax;
            for (int i = 0; i < _astrology.Value.CostTypeLength; i++)
                _r.cost.Add(_astrology.Value.CostType(i).Value);
            return _r;
        }

        private static EnumBuildingType _studyBuilding(TimerTypeEnum _kind)
        {
            switch (_kind)
            {
                case TimerTypeEnum.Institute_Study: return EnumBuildingType.Institute;
                case TimerTypeEnum.Ordnance_ApparatusUp: return EnumBuildingType.Ordnance;
            }
            return EnumBuildingType.PetSchool;
        }

        /// <summary>How the client prices a study's time (PriceExchangeMgr).</summary>
        private static PriceExchangeType _studyPrice(TimerTypeEnum _kind)
        {
            switch (_kind)
            {
                case TimerTypeEnum.Institute_Study: return PriceExchangeType.SciencePriceExchange;
                case TimerTypeEnum.Ordnance_ApparatusUp: return PriceExchangeType.ApparatusPriceExchange;
            }
            return PriceExchangeType.AstrologyPriceExchange;
        }

        /// <summary>The level row id of a study's level: id * 100 + level.</summary>
        private static int _studyDocId(int _key, int _level) { return _key * 100 + _level; }

        /// <summary>The row ids of the levels studied (from 0), as the building's feature lists them.</summary>
        private List<int> _studiedDocs(Account _a, TimerTypeEnum _kind)
        {
            PlayerStudies _st = studiesOf(_a, _kind);
            if (_kind == TimerTypeEnum.Ordnance_ApparatusUp)
            {
                // every kind of apparatus the table has, from level 0
                for (int i = 0; i < ArmyApparatusTable.Count; i++)
                {
                    int _kindOf = (int)ArmyApparatusTable.ArmyApparatuss(i).AppType;
                    if (!_st.levels.ContainsKey(_kindOf))
                        _st.levels[_kindOf] = 0;
                }
            }
            // every science, astrology whose level 0 row the table has, from level 0 (the client finds the one it studies there)
            for (int i = 0; _kind == TimerTypeEnum.Institute_Study && i < ScienceDocTable.Count; i++)
                if (ScienceDocTable.ScienceDocs(i).ScienceLv == 0 && !_st.levels.ContainsKey(ScienceDocTable.ScienceDocs(i).ScienceId))
                    _st.levels[ScienceDocTable.ScienceDocs(i).ScienceId] = 0;
            for (int i = 0; _kind == TimerTypeEnum.PetSchool_AstologyUp && i < AstrologyDocTable.Count; i++)
                if (AstrologyDocTable.AstrologyDocs(i).SkillLv == 0 && !_st.levels.ContainsKey(AstrologyDocTable.AstrologyDocs(i).PassiveType))
                    _st.levels[AstrologyDocTable.AstrologyDocs(i).PassiveType] = 0;
            List<int> _docs = new List<int>();
            foreach (KeyValuePair<int, int> _p in _st.levels)
                _docs.Add(_studyDocId(_p.Key, _p.Value));
            return _docs;
        }

        private _AALProtocolStructure _studyFeature(Account _a, EnumBuildingType? _type)
        {
            if (_type == EnumBuildingType.Institute)
            {
                GC2GS_Institute_Feature _f = new GC2GS_Institute_Feature();
                _f.getSciences().AddRange(_studiedDocs(_a, TimerTypeEnum.Institute_Study));
                return _f;
            }
            if (_type == EnumBuildingType.Ordnance)
            {
                GC2GS_Ordnance_Feature _f = new GC2GS_Ordnance_Feature();
                _f.getApparatuses().AddRange(_studiedDocs(_a, TimerTypeEnum.Ordnance_ApparatusUp));
                return _f;
            }
            if (_type == EnumBuildingType.PetSchool)
            {
                GC2GS_Astrology_Feature _f = new GC2GS_Astrology_Feature();
                _f.getSkill().AddRange(_studiedDocs(_a, TimerTypeEnum.PetSchool_AstologyUp));
                return _f;
            }
            return null;
        }

        /// <summary>
        /// Starts a study from its level row _docId (_instantly: finished at once for its time's diamonds): 0 started;
        /// 1 unknown row or not the study's level, 2 at its top, 3 already running or no free queue, 4 no such building
        /// or a required building level or study missing, 5 too few resources or diamonds.
        /// </summary>
        private int _study(ServerSession _s, TimerTypeEnum _kind, int _docId, bool _instantly)
        {
            Account _a = _s.account;
            PlayerStudies _st = studiesOf(_a, _kind);
            StudyRow _row = _studyRow(_kind, _docId);
            int _level;
            _st.levels.TryGetValue(_row == null ? 0 : _row.key, out _level);
            if (_row == null || _row.level != _level)
                return 1;
            if (_level >= _row.maxLevel)
                return 2;
            int _queues = _kind == TimerTypeEnum.Institute_Study ? _a.scienceQueueNum : 1;
            if (_kind == TimerTypeEnum.Ordnance_ApparatusUp)
                _studiedDocs(_a, _kind);
            if (_st.running.ContainsKey(_row.key) || (!_instantly && _st.running.Count >= _queues))
                return 3;
            PlayerCity _c = cityOf(_a);
            if (!_c.buildings.Exists(x => _buildingType(x) == _studyBuilding(_kind) && x.level > 0))
                return 4;
            foreach (int _req in _row.requireBuildings)
                if (!_c.buildings.Exists(x => x.refId == _req / 100 % 100 && x.level >= _req % 100))
                    return 4;
            foreach (int _req in _row.requireStudies)
            {
                int _have;
                _st.levels.TryGetValue(_req / 100, out _have);
                if (_have < _req % 100)
                    return 4;
            }
            foreach (StructBuildingUpgradeCost _cost in _row.cost)
            {
                int? _stockOf = _stock(_a, ItemTable.ItemsByKey(_cost.CostType).ItemType);
                if (_stockOf.HasValue && _stockOf.Value < _cost.CostNum)
                    return 5;
            }
            // as the client quotes it: a science's time beyond the free time (an apparatus's quote has no time: its table keeps none)
            int _price = _instantly ? _timePrice(_a, _studyPrice(_kind), _kind == TimerTypeEnum.Institute_Study ? _row.time : 0) : 0;
            if (_a.diamondFree < _price)
                return 5;
            StudyRun _run = new StudyRun { docId = _docId, total = _row.time };
            GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
            foreach (StructBuildingUpgradeCost _cost in _row.cost)
            {
                EnumItemType _type = ItemTable.ItemsByKey(_cost.CostType).ItemType;
                if (!_stock(_a, _type).HasValue)
                    continue;
                _take(_a, _type, _cost.CostNum);
                _run.paid.Add(new KeyValuePair<EnumItemType, int>(_type, _cost.CostNum));
                _res.getItemList().Add(_itemInfo(_cost.CostType, _stock(_a, _type).Value));
            }
            if (_res.getItemList().Count > 0)
                _s.sendMes(_res);
            if (_instantly)
            {
                _a.diamondFree -= _price;
                if (_price > 0)
                    _s.sendMes(_freeDiamondNotice(_a));
                _st.levels[_row.key] = _level + 1;
                if (_kind == TimerTypeEnum.Ordnance_ApparatusUp)
                    _sendApparatusUp(_s, _docId + 1);
                if (_kind == TimerTypeEnum.Institute_Study)
                    _sendPassiveEffects(_s);
                if (_kind == TimerTypeEnum.Institute_Study)
                    _researchDeed(_s, _docId + 1);
                if (_kind == TimerTypeEnum.Institute_Study)
                    _bartizanDeed(_s, _docId + 1);
                return 0;
            }
            _st.running[_row.key] = _run;
            _runStudy(_s, _kind, _row.key, _run, _row.time);
            return 0;
        }

        /// <summary>The study runs _remain more seconds: the client is told, and at its end it levels up.</summary>
        private void _runStudy(ServerSession _s, TimerTypeEnum _kind, int _key, StudyRun _run, int _remain)
        {
            if (_run.timer != null)
                _run.timer.Dispose();
            _run.end = DateTime.UtcNow.AddSeconds(_remain);
            _sendStudyTimer(_s, _kind, _run.docId, _remain, _run.total);
            Timer _t = null;
            _t = new Timer(_ =>
            {
                lock (world)
                {
                    if (_run.timer == _t)
                        _finishStudy(_s, _kind, _key);
                }
                _t.Dispose();
            });
            _run.timer = _t;
            _t.Change(Math.Max(0, _remain) * 1000, Timeout.Infinite);
        }

        private static void _sendStudyTimer(ServerSession _s, TimerTypeEnum _kind, int _docId, int _remain, int _total)
        {
            GC2GS_TimerInfo _timer = new GC2GS_TimerInfo();
            _timer.setTimerType((int)_kind);
            _timer.setObjectId(_docId);
            _timer.setRemainSec(_remain);
            _timer.setTotalTm(_total);
            GC2GS_100_028_TimerInfoNoticeRes _n = new GC2GS_100_028_TimerInfoNoticeRes();
            _n.getTimers().Add(_timer);
            _s.sendMes(_n);
        }

        /// <summary>The running study ends: one level up, and its notice.</summary>
        private void _finishStudy(ServerSession _s, TimerTypeEnum _kind, int _key)
        {
            PlayerStudies _st = studiesOf(_s.account, _kind);
            StudyRun _run;
            if (!_st.running.TryGetValue(_key, out _run))
                return;
            _st.running.Remove(_key);
            if (_run.timer != null)
                _run.timer.Dispose();
            _run.timer = null;
            int _level;
            _st.levels.TryGetValue(_key, out _level);
            _st.levels[_key] = _level + 1;
            _helpJobEnded(_s.account, _helpKindOf(_kind), _run.docId);
            if (_kind == TimerTypeEnum.Institute_Study)
            {
                GC2GS_100_021_ScienceUpSucNoticeRes _n = new GC2GS_100_021_ScienceUpSucNoticeRes();
                _n.setId(_run.docId);
                _s.sendMes(_n);
                _sendPassiveEffects(_s);
                _researchDeed(_s, _run.docId + 1);
                _bartizanDeed(_s, _run.docId + 1);
            }
            else if (_kind == TimerTypeEnum.Ordnance_ApparatusUp)
            {
                _sendApparatusUp(_s, _run.docId + 1);
            }
            else
            {
                GC2GS_100_023_AstrologyUpSucNoticeRes _n = new GC2GS_100_023_AstrologyUpSucNoticeRes();
                _n.setId(_run.docId);
                _s.sendMes(_n);
            }
        }

        private static void _sendApparatusUp(ServerSession _s, int _id)
        {
            GC2GS_100_018_ApparatusUpSucNoticeRes _n = new GC2GS_100_018_ApparatusUpSucNoticeRes();
            _n.setId(_id);
            _s.sendMes(_n);
        }

        /// <summary>Speeds up the study running from row _docId (as the queues are sped up); a refusal changes nothing.</summary>
        private void _speedUpStudy(ServerSession _s, TimerTypeEnum _kind, int _docId, int _speedType, int _itemId, int _num)
        {
            StudyRow _row = _studyRow(_kind, _docId);
            StudyRun _run;
            if (_row == null || !studiesOf(_s.account, _kind).running.TryGetValue(_row.key, out _run) || _run.docId != _docId)
                return;
            int _left = _speedUp(_s, _secondsLeft(_run.end), _speedType, _itemId, _num,
                _kind == TimerTypeEnum.Ordnance_ApparatusUp ? EnumSpeedUpType.ArmyApparatus : EnumSpeedUpType.Research, _studyPrice(_kind));
            if (_left == 0)
                _finishStudy(_s, _kind, _row.key);
            else if (_left > 0)
                _runStudy(_s, _kind, _row.key, _run, _left);
        }

        /// <summary>Cancels the study running from row _docId: its cost back, its timer out at 0 left.</summary>
        private void _cancelStudy(ServerSession _s, TimerTypeEnum _kind, int _docId)
        {
            StudyRow _row = _studyRow(_kind, _docId);
            PlayerStudies _st = studiesOf(_s.account, _kind);
            StudyRun _run;
            if (_row == null || !_st.running.TryGetValue(_row.key, out _run) || _run.docId != _docId)
                return;
            _st.running.Remove(_row.key);
            if (_run.timer != null)
                _run.timer.Dispose();
            _run.timer = null;
            GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
            foreach (KeyValuePair<EnumItemType, int> _p in _run.paid)
            {
                _take(_s.account, _p.Key, -_p.Value);
                _res.getItemList().Add(_itemInfo((int)_p.Key, _stock(_s.account, _p.Key).Value));
            }
            if (_res.getItemList().Count > 0)
                _s.sendMes(_res);
            _sendStudyTimer(_s, _kind, _docId, 0, 0);
            _helpJobEnded(_s.account, _helpKindOf(_kind), _docId);
        }

        /// <summary>The kind of a guild help request (010_038) for a study of the kind.</summary>
        private static AcceleratedConstruction _helpKindOf(TimerTypeEnum _kind)
        {
            return _kind == TimerTypeEnum.Institute_Study ? AcceleratedConstruction.Science
                : _kind == TimerTypeEnum.Ordnance_ApparatusUp ? AcceleratedConstruction.Apparatus : AcceleratedConstruction.Skill;
        }

        private void registerCityStudies()
        {
            on<GC2GS_015_001_UpScience>((s, m) =>
            {
                GC2GS_015_001_UpScienceRes _r = new GC2GS_015_001_UpScienceRes();
                _r.setResultCode(_study(s, TimerTypeEnum.Institute_Study, m.getId(), m.getType() == 1));
                _r.setId(m.getId());
                _r.setType(m.getType());
                s.sendMes(_r);
            });
            on<GC2GS_015_002_SpeedUpScience>((s, m) => _speedUpStudy(s, TimerTypeEnum.Institute_Study, m.getScienceId(), m.getSpeedType(), m.getItemId(), m.getNum()));
            on<GC2GS_015_003_CancelUpScience>((s, m) => _cancelStudy(s, TimerTypeEnum.Institute_Study, m.getId()));
            on<GC2GS_015_004_ScienceInfos>((s, m) =>
            {
                GC2GS_015_004_ScienceInfosRes _r = new GC2GS_015_004_ScienceInfosRes();
                _r.getSciences().AddRange(_studiedDocs(s.account, TimerTypeEnum.Institute_Study));
                s.sendMes(_r);
            });
            // an astrology by time only: an instant one (type 1) has no answer the client reads, so it is refused
            on<GC2GS_017_001_UpAstrologySkill>((s, m) =>
            {
                if (m.getType() != 1)
                    _study(s, TimerTypeEnum.PetSchool_AstologyUp, m.getId(), false);
            });
            on<GC2GS_017_002_SpeedUpAstrologySkill>((s, m) => _speedUpStudy(s, TimerTypeEnum.PetSchool_AstologyUp, m.getSkillId(), m.getSpeedType(), m.getItemId(), m.getNum()));
            on<GC2GS_017_003_CancelAstrologySkill>((s, m) => _cancelStudy(s, TimerTypeEnum.PetSchool_AstologyUp, m.getId()));
            on<GC2GS_003_012_UpApparatus>((s, m) => _study(s, TimerTypeEnum.Ordnance_ApparatusUp, m.getApparatusId(), m.getType() == 1));
            on<GC2GS_003_013_SpeedApparatus>((s, m) => _speedUpStudy(s, TimerTypeEnum.Ordnance_ApparatusUp, m.getApparatusId(), m.getSpeedType(), m.getItemId(), m.getNum()));
            on<GC2GS_003_014_CancelUpApparatus>((s, m) => _cancelStudy(s, TimerTypeEnum.Ordnance_ApparatusUp, m.getApparatusId()));
        }
    }
}
