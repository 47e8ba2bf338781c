// Stand-in for the game server's answers to the soldier buildings: each player's soldiers
// (ready and wounded), recruiting in a barracks and curing in the hospital (the cost taken from the
// player's resources by the SoliderDoc table's recruit and cure costs when it is loaded; the time is
// a fixed number of seconds a soldier, as the client keeps no recruit or cure time), their timers
// and their end notices.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ALBasicProtocolPack;
using GC2GS;
using GC2GS.p003_BldgOp;
using GC2GS.p003_BldgOp.Extra;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A player's soldiers: ready (in the barracks) and wounded (in the hospital), soldier id to count.</summary>
    public class PlayerArmy
    {
        public readonly Dictionary<int, int> soldiers = new Dictionary<int, int>();
        public readonly Dictionary<int, int> wounded = new Dictionary<int, int>();
        /// <summary>The recruit running in each barracks, by building uid.</summary>
        public readonly Dictionary<long, GC2GS_RecruitingInfo> recruiting = new Dictionary<long, GC2GS_RecruitingInfo>();
        /// <summary>The soldiers being cured in each hospital, by building uid.</summary>
        public readonly Dictionary<long, List<GC2GS_SoldierInfo>> curing = new Dictionary<long, List<GC2GS_SoldierInfo>>();
        /// <summary>The running recruit or cure timer of each building, by building uid.</summary>
        public readonly Dictionary<long, Timer> timers = new Dictionary<long, Timer>();
        /// <summary>When each building's running recruit or cure timer ends, by building uid.</summary>
        public readonly Dictionary<long, DateTime> ends = new Dictionary<long, DateTime>();
    }

    public partial class GameServer
    {
        public int recruitSecPerSoldier = 1;
        public int cureSecPerSoldier = 1;
        /// <summary>Each player's soldiers, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, PlayerArmy> armies = new Dictionary<long, PlayerArmy>();

        public PlayerArmy armyOf(Account _a)
        {
            PlayerArmy _army;
            if (!armies.TryGetValue(_a.uid, out _army))
                armies[_a.uid] = _army = new PlayerArmy();
            return _army;
        }

        private static SoliderDoc? _soliderDoc(int _id)
        {
            for (int i = 0; i < SoliderDocTable.Count; i++)
                if (SoliderDocTable.SoliderDocs(i).Id == _id)
                    return SoliderDocTable.SoliderDocs(i);
            return null;
        }

        /// <summary>The building's type; null when the table does not know it.</summary>
        private static EnumBuildingType? _buildingType(CityBuilding _b)
        {
            for (int i = 0; i < BuildingInfoTable.Count; i++)
                if (BuildingInfoTable.BuildingInfos(i).Id == _b.refId)
                    return BuildingInfoTable.BuildingInfos(i).BuildingType;
            return null;
        }

        /// <summary>
        /// Takes the cost of _num soldiers (recruit or cure cost); false, and nothing taken, when the
        /// player has too little. A soldier the table does not know costs nothing.
        /// </summary>
        private bool _takeSoldierCost(ServerSession _s, int _soldierId, int _num, bool _cure)
        {
            SoliderDoc? _doc = _soliderDoc(_soldierId);
            if (!_doc.HasValue)
                return true;
            int _len = _cure ? _doc.Value.CureCostLength : _doc.Value.CruitCostLength;
            for (int i = 0; i < _len; i++)
            {
                StructCostMaterialList _cost = _cure ? _doc.Value.CureCost(i).Value : _doc.Value.CruitCost(i).Value;
                int? _have = _stock(_s.account, ItemTable.ItemsByKey(_cost.ItemType).ItemType);
                if (_have.HasValue && _have.Value < _cost.ItemNum * _num)
                    return false;
            }
            GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
            for (int i = 0; i < _len; i++)
            {
                StructCostMaterialList _cost = _cure ? _doc.Value.CureCost(i).Value : _doc.Value.CruitCost(i).Value;
                EnumItemType _type = ItemTable.ItemsByKey(_cost.ItemType).ItemType;
                if (!_stock(_s.account, _type).HasValue)
                    continue;
                _take(_s.account, _type, _cost.ItemNum * _num);
                _res.getItemList().Add(_itemInfo(_cost.ItemType, _stock(_s.account, _type).Value));
            }
            if (_res.getItemList().Count > 0)
                _s.sendMes(_res);
            return true;
        }

        private static GC2GS_SoldierInfo _soldierInfo(int _id, int _num)
        {
            GC2GS_SoldierInfo _i = new GC2GS_SoldierInfo();
            _i.setType(_id);
            _i.setQuanity(_num);
            return _i;
        }

        /// <summary>The building with its recruit (barracks) or cure (hospital) state in its feature bytes.</summary>
        private void _sendArmyBuilding(ServerSession _s, CityBuilding _b, bool _hospital)
        {
            _sendBuilding(_s, _b);
        }

        /// <summary>The recruit (barracks) or cure (hospital) state of the building, its feature.</summary>
        private _AALProtocolStructure _armyFeature(Account _a, CityBuilding _b, bool _hospital)
        {
            PlayerArmy _army = armyOf(_a);
            _AALProtocolStructure _feature;
            if (_hospital)
            {
                GC2GS_Hospital_Feature _h = new GC2GS_Hospital_Feature();
                List<GC2GS_SoldierInfo> _list;
                if (_army.curing.TryGetValue(_b.uid, out _list))
                    _h.getCuringWoundedInfo().AddRange(_list);
                _feature = _h;
            }
            else
            {
                GC2GS_Barracks_Feature _f = new GC2GS_Barracks_Feature();
                GC2GS_RecruitingInfo _r;
                if (!_army.recruiting.TryGetValue(_b.uid, out _r))
                    _r = new GC2GS_RecruitingInfo();
                _f.setRecruitingInfo(_r);
                _feature = _f;
            }
            return _feature;
        }

        private void _sendArmyTimer(ServerSession _s, CityBuilding _b, TimerTypeEnum _type, int _sec)
        {
            GC2GS_TimerInfo _timer = new GC2GS_TimerInfo();
            _timer.setTimerType((int)_type);
            _timer.setObjectId(_b.uid);
            _timer.setRemainSec(_sec);
            _timer.setTotalTm(_sec);
            GC2GS_100_028_TimerInfoNoticeRes _timers = new GC2GS_100_028_TimerInfoNoticeRes();
            _timers.getTimers().Add(_timer);
            _s.sendMes(_timers);
        }

        private void _startArmyTimer(ServerSession _s, PlayerArmy _army, CityBuilding _b, int _sec, Action _finish)
        {
            Timer _t = null;
            _t = new Timer(_ =>
            {
                lock (world)
                {
                    Timer _cur;
                    if (_army.timers.TryGetValue(_b.uid, out _cur) && _cur == _t)
                    {
                        _army.timers.Remove(_b.uid);
                        _finish();
                    }
                }
                _t.Dispose();
            });
            _army.timers[_b.uid] = _t;
            _army.ends[_b.uid] = DateTime.UtcNow.AddSeconds(Math.Max(0, _sec));
            _t.Change(Math.Max(0, _sec) * 1000, Timeout.Infinite);
        }

        private void _stopArmyTimer(PlayerArmy _army, CityBuilding _b)
        {
            Timer _t;
            if (_army.timers.TryGetValue(_b.uid, out _t))
            {
                _army.timers.Remove(_b.uid);
                _t.Dispose();
            }
        }

        private void _finishRecruit(ServerSession _s, CityBuilding _b, int _soldierId, int _num)
        {
            PlayerArmy _army = armyOf(_s.account);
            _army.recruiting.Remove(_b.uid);
            int _have;
            _army.soldiers.TryGetValue(_soldierId, out _have);
            _army.soldiers[_soldierId] = _have + _num;
            GC2GS_100_003_RecruitSucNotice _n = new GC2GS_100_003_RecruitSucNotice();
            _n.setBldgUid(_b.uid);
            _n.setType(_soldierId);
            _n.setQuanity(_num);
            _s.sendMes(_n);
        }

        private void _finishCure(ServerSession _s, CityBuilding _b, List<GC2GS_SoldierInfo> _list)
        {
            PlayerArmy _army = armyOf(_s.account);
            _army.curing.Remove(_b.uid);
            GC2GS_100_004_CureSucNotice _n = new GC2GS_100_004_CureSucNotice();
            _n.setBldgUid(_b.uid);
            foreach (GC2GS_SoldierInfo _i in _list)
            {
                int _have;
                _army.soldiers.TryGetValue(_i.getType(), out _have);
                _army.soldiers[_i.getType()] = _have + _i.getQuanity();
                _n.getSoldiers().Add(_soldierInfo(_i.getType(), _i.getQuanity()));
            }
            _s.sendMes(_n);
        }

        /// <summary>
        /// A fight the player lost leaves _num soldiers of _soldierId wounded in the hospital, up to its capacity at its
        /// level (BuildingSoldiers' ProductionMaxLimit when loaded; no hospital, none): the world map's fights call this for the
        /// soldiers they take (the stand-in's level commits carry no loss); the player, when online, is told its
        /// soldiers. Holds the lock on world.
        /// </summary>
        public void woundSoldiers(Account _a, int _soldierId, int _num)
        {
            PlayerArmy _army = armyOf(_a);
            CityBuilding _h = cityOf(_a).buildings.Find(x => _buildingType(x) == EnumBuildingType.Hospital && x.level > 0);
            int _room = _h == null ? 0 : int.MaxValue;
            for (int i = 0; _h != null && i < BuildingSoldiersTable.Count; i++)
                if (BuildingSoldiersTable.BuildingSoldierss(i).Id == 10000 + _h.refId * 100 + _h.level)
                    _room = BuildingSoldiersTable.BuildingSoldierss(i).ProductionMaxLimit - _army.wounded.Values.Sum();
            _num = Math.Min(_num, _room);
            if (_num <= 0)
                return;
            int _have;
            _army.wounded.TryGetValue(_soldierId, out _have);
            _army.wounded[_soldierId] = _have + _num;
            ServerSession _s = _sessionOf(_a.uid);
            if (_s != null)
                _sendSoldiers(_s);
        }

        /// <summary>All the player's soldiers, ready and wounded.</summary>
        private void _sendSoldiers(ServerSession _s)
        {
            PlayerArmy _army = armyOf(_s.account);
            GC2GS_100_027_SoldierNoticeRes _n = new GC2GS_100_027_SoldierNoticeRes();
            foreach (KeyValuePair<int, int> _p in _army.soldiers)
                _n.getSoldiers().Add(_soldierInfo(_p.Key, _p.Value));
            foreach (KeyValuePair<int, int> _p in _army.wounded)
                _n.getWoundedSoldiers().Add(_soldierInfo(_p.Key, _p.Value));
            _s.sendMes(_n);
        }

        private void registerCity()
        {
            on<GC2GS_003_006_Recruit>((s, m) =>
            {
                // a known barracks that is not recruiting; type 1 finishes at once
                CityBuilding _b = cityOf(s.account).buildings.Find(x => x.uid == m.getBldgUid());
                PlayerArmy _army = armyOf(s.account);
                if (_b == null || m.getQuanity() <= 0 || _army.recruiting.ContainsKey(_b.uid))
                    return;
                if (!_takeSoldierCost(s, m.getSoldierType(), m.getQuanity(), false))
                    return;
                int _id = m.getSoldierType(), _num = m.getQuanity();
                if (m.getType() == 1)
                {
                    _finishRecruit(s, _b, _id, _num);
                    return;
                }
                GC2GS_RecruitingInfo _r = new GC2GS_RecruitingInfo();
                _r.setType(_id);
                _r.setQuanity(_num);
                _army.recruiting[_b.uid] = _r;
                int _sec = _num * recruitSecPerSoldier;
                _sendArmyBuilding(s, _b, false);
                _sendArmyTimer(s, _b, TimerTypeEnum.BARRACKS_RECRUIT, _sec);
                _startArmyTimer(s, _army, _b, _sec, () => _finishRecruit(s, _b, _id, _num));
            });
            on<GC2GS_003_007_CancelRecruit>((s, m) =>
            {
                // the recruit stops; its cost is not given back
                CityBuilding _b = cityOf(s.account).buildings.Find(x => x.uid == m.getBldgUid());
                PlayerArmy _army = armyOf(s.account);
                if (_b == null || !_army.recruiting.Remove(_b.uid))
                    return;
                _stopArmyTimer(_army, _b);
                _sendArmyBuilding(s, _b, false);
            });
            on<GC2GS_003_016_Cure>((s, m) =>
            {
                // the wounded asked for (at most those the player has) go to the city's hospital;
                // type 1 finishes at once
                CityBuilding _b = cityOf(s.account).buildings.Find(x => _buildingType(x) == EnumBuildingType.Hospital);
                PlayerArmy _army = armyOf(s.account);
                if (_b == null || _army.curing.ContainsKey(_b.uid))
                    return;
                List<GC2GS_SoldierInfo> _list = new List<GC2GS_SoldierInfo>();
                foreach (GC2GS_SoldierInfo _i in m.getSoldiers())
                {
                    int _have;
                    _army.wounded.TryGetValue(_i.getType(), out _have);
                    int _num = Math.Min(_have, _i.getQuanity());
                    if (_num > 0 && _takeSoldierCost(s, _i.getType(), _num, true))
                        _list.Add(_soldierInfo(_i.getType(), _num));
                }
                if (_list.Count == 0)
                    return;
                int _sec = 0;
                foreach (GC2GS_SoldierInfo _i in _list)
                {
                    // a kind cured to 0 stays listed at 0, so the notice clears it from the client's hospital
                    _army.wounded[_i.getType()] -= _i.getQuanity();
                    _sec += _i.getQuanity() * cureSecPerSoldier;
                }
                _sendSoldiers(s);
                if (m.getType() == 1)
                {
                    _finishCure(s, _b, _list);
                    return;
                }
                _army.curing[_b.uid] = _list;
                _sendArmyBuilding(s, _b, true);
                _sendArmyTimer(s, _b, TimerTypeEnum.HOSPITAL_CURE, _sec);
                _startArmyTimer(s, _army, _b, _sec, () => _finishCure(s, _b, _list));
            });
            on<GC2GS_003_017_CancelCure>((s, m) =>
            {
                // the soldiers being cured go back to the wounded; the cost is not given back
                CityBuilding _b = cityOf(s.account).buildings.Find(x => _buildingType(x) == EnumBuildingType.Hospital);
                PlayerArmy _army = armyOf(s.account);
                List<GC2GS_SoldierInfo> _list;
                if (_b == null || !_army.curing.TryGetValue(_b.uid, out _list))
                    return;
                _army.curing.Remove(_b.uid);
                _stopArmyTimer(_army, _b);
                foreach (GC2GS_SoldierInfo _i in _list)
                {
                    int _have;
                    _army.wounded.TryGetValue(_i.getType(), out _have);
                    _army.wounded[_i.getType()] = _have + _i.getQuanity();
                }
                _sendArmyBuilding(s, _b, true);
                _sendSoldiers(s);
            });
        }
    }
}
