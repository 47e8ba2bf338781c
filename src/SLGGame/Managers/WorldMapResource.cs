/*
 * Caches what the server sent for the loaded map. Player castles, monster spots and resource spots
 * are keyed by grid position, other players' marches and burning castles are keyed by uid, and the
 * guide's simulated march, monster and resource are kept as well. Castles are merged entry by
 * entry, while monsters and resources are replaced whole. Nearest-target searches measure
 * straight-line distance from CharacterMgr.instance.Pos and keep the first strictly closer entry,
 * returning (-1, -1) when nothing qualifies. Own marches are read from BattleTeamMgr's list, not
 * from the march dictionary.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 世界地图上已加载的内容：玩家主城、野怪点、资源点（都以格子坐标为键）与地图上的行军，
    /// 以及引导用的模拟行军、模拟野怪与模拟资源点。
    /// 找最近的目标时以自己主城所在的格子为起点，找不到时返回 (-1, -1)。
    /// </summary>
    public class WorldMapResource : Singleton<WorldMapResource>
    {
        /// <summary>玩家主城</summary>
        public Dictionary<Vector2, GC2GS_WorldCityUserInfo> UserDic = new Dictionary<Vector2, GC2GS_WorldCityUserInfo>();
        /// <summary>野怪点</summary>
        public Dictionary<Vector2, MonsterInfo> MonsterDic = new Dictionary<Vector2, MonsterInfo>();
        /// <summary>资源点</summary>
        public Dictionary<Vector2, ResourceInfo> ResourceDic = new Dictionary<Vector2, ResourceInfo>();

        /// <summary>地图上其他玩家的行军（按玩家 uid）</summary>
        private Dictionary<long, List<MarchInfo>> _m_dMarchDic = new Dictionary<long, List<MarchInfo>>();

        /// <summary>
        /// 服务器发来的区域里的玩家主城（以主城格子为键，同一格子的新数据替换旧的）
        /// </summary>
        public void SetUsers(List<GC2GS_WorldCityUserInfo> _list)
        {
            if (null == _list)
                return;
            for (int i = 0; i < _list.Count; i++)
            {
                // Entries are keyed by the castle's grid, so a castle sent again replaces its
                // entry; castles missing from a new list stay in the cache.
                UserDic[new Vector2(_list[i].getPosX(), _list[i].getPosY())] = _list[i];
            }
        }

        /// <summary>
        /// 服务器发来的野怪点（全部替换：打完的野怪不再在列表里）
        /// </summary>
        public void SetMonsters(List<GC2GS_WorldMonsterInfo> _list)
        {
            // A null list leaves the cache unchanged, while an empty list clears it.
            if (null == _list)
                return;
            MonsterDic.Clear();
            for (int i = 0; i < _list.Count; i++)
            {
                Vector2 _t_pos = new Vector2(_list[i].getPosX(), _list[i].getPosY());
                MonsterDic[_t_pos] = new MonsterInfo(_t_pos, _list[i].getMonsterId(), _list[i].getRemainNum());
            }
        }

        /// <summary>
        /// 服务器发来的资源点（全部替换：采完的资源点不再在列表里）
        /// </summary>
        public void SetResources(List<GC2GS_WorldResourceInfo> _list)
        {
            if (null == _list)
                return;
            ResourceDic.Clear();
            for (int i = 0; i < _list.Count; i++)
            {
                GC2GS_WorldResourceInfo _t_info = _list[i];
                Vector2 _t_pos = new Vector2(_t_info.getPosX(), _t_info.getPosY());
                ResourceDic[_t_pos] = new ResourceInfo(_t_info.getId(), _t_info.getRefId(), _t_pos, _t_info.getStore(), _t_info.getSpeed());
            }
        }

        #region 着火的主城
        /// <summary>着火的其他玩家主城：玩家 uid 与火灭的时间</summary>
        private Dictionary<long, DateTime> _m_dCastleFireDic = new Dictionary<long, DateTime>();

        /// <summary>
        /// 玩家 _uid 的主城着火到 _fireEndTm（服务器时间戳，秒；0 为已灭），之后发出 UPDATE_CITY_FIRE（参数为 uid）
        /// </summary>
        public void SetCastleFire(long _uid, long _fireEndTm)
        {
            // A positive end time stores the converted DateTime, and 0 or less removes the entry.
            // The message is sent in both cases.
            if (_fireEndTm > 0)
                _m_dCastleFireDic[_uid] = TimeUtil.GetDataTime(_fireEndTm);
            else
                _m_dCastleFireDic.Remove(_uid);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CITY_FIRE, _uid);
        }

        /// <summary>
        /// 玩家 _uid 的主城正在着火
        /// </summary>
        public bool IsCastleFire(long _uid)
        {
            DateTime _t_end;
            if (!_m_dCastleFireDic.TryGetValue(_uid, out _t_end))
                return false;
            // Expired entries are removed here on lookup, so the map only holds fires that have
            // not been checked since they ended.
            if (_t_end > TimeUtil.GetCurrentTimeByClient())
                return true;
            _m_dCastleFireDic.Remove(_uid);
            return false;
        }
        #endregion

        #region 模拟行军
        /// <summary>模拟行军</summary>
        public MarchInfo simulateMarch;
        /// <summary>模拟行军的阶段</summary>
        public MarchingStatus simulateStatus = MarchingStatus.None;
        /// <summary>模拟行军当前阶段的开始时间</summary>
        public DateTime simulateTime;
        /// <summary>模拟行军的目标种类</summary>
        public RealSimulateType realSimulateType = RealSimulateType.None;
        /// <summary>模拟野怪</summary>
        public MonsterInfo simulateMonster;
        /// <summary>
        /// Grid position of the simulated monster; GetNearMonster uses it only while
        /// simulateMonster is set.
        /// </summary>
        public Vector2 simulateMonsterVec;
        /// <summary>模拟资源点</summary>
        public ResourceInfo simulateResource;
        /// <summary>
        /// Grid position of the simulated resource spot.
        /// </summary>
        public Vector2 simulateResourceVec;
        /// <summary>模拟资源点采集需要的秒数</summary>
        public float simulateResourceTime;

        /// <summary>
        /// 地图上显示模拟野怪
        /// </summary>
        public bool showSimulateMonster()
        {
            return null != simulateMonster;
        }

        /// <summary>
        /// 地图上显示模拟资源点
        /// </summary>
        public bool showSimulateResource()
        {
            return null != simulateResource;
        }
        #endregion

        /// <summary>
        /// 两个格子间的直线距离
        /// </summary>
        public float GetDistance(Vector2 _from, Vector2 _to)
        {
            // This is Euclidean grid distance: from (0, 0) to (3, 4) is 5.
            return (_to - _from).magnitude;
        }

        #region 最近的目标
        /// <summary>
        /// 离自己主城最近的野怪点（显示模拟野怪时也算它）
        /// </summary>
        public Vector2 GetNearMonster()
        {
            Vector2 _t_city = CharacterMgr.instance.Pos;
            Vector2 _t_result = new Vector2(-1, -1);
            float _t_min = float.MaxValue;
            foreach (var _t_pair in MonsterDic)
            {
                float _t_dis = GetDistance(_t_city, _t_pair.Key);
                // The strict < keeps the first of several equally distant spots, in dictionary
                // order.
                if (_t_dis < _t_min)
                {
                    _t_min = _t_dis;
                    _t_result = _t_pair.Key;
                }
            }
            // The simulated monster replaces the result only when strictly closer. Example: with
            // the city at (10, 10), a real monster at (13, 14) and a simulated one at (10, 15),
            // both are 5 away, so the real one stays.
            if (showSimulateMonster() && GetDistance(_t_city, simulateMonsterVec) < _t_min)
            {
                _t_result = simulateMonsterVec;
            }
            return _t_result;
        }

        /// <summary>
        /// 离自己主城最近的其他玩家主城
        /// </summary>
        public Vector2 GetNearPlayer()
        {
            Vector2 _t_city = CharacterMgr.instance.Pos;
            Vector2 _t_result = new Vector2(-1, -1);
            float _t_min = float.MaxValue;
            foreach (var _t_pair in UserDic)
            {
                // The player's own castle is skipped, so this search never returns it.
                if (_t_pair.Value.getUid() == CharacterMgr.instance.PlayerId)
                    continue;
                float _t_dis = GetDistance(_t_city, _t_pair.Key);
                if (_t_dis < _t_min)
                {
                    _t_min = _t_dis;
                    _t_result = _t_pair.Key;
                }
            }
            return _t_result;
        }

        /// <summary>
        /// 离自己主城最近的资源点；_level 为资源点等级，_refId 为资源表 id（地图物件的 relateId），
        /// 小于 0 时不限
        /// </summary>
        public Vector2 GetNearRes(int _level = -1, int _refId = -1)
        {
            Vector2 _t_city = CharacterMgr.instance.Pos;
            Vector2 _t_result = new Vector2(-1, -1);
            float _t_min = float.MaxValue;
            foreach (var _t_pair in ResourceDic)
            {
                // The table is only consulted when a filter is set, and spots with no table row
                // are then skipped. For example, GetNearRes(3) keeps only level 3 spots, and
                // GetNearRes(-1, 7) keeps only those with relateId 7.
                if (_level >= 0 || _refId >= 0)
                {
                    GroundMapObjectRef _t_ref = WorldMapMgr.instance.GetGroundMapObjectRef(_t_pair.Value.RefId);
                    if (null == _t_ref)
                        continue;
                    if (_level >= 0 && _t_ref.level != _level)
                        continue;
                    if (_refId >= 0 && _t_ref.relateId != _refId)
                        continue;
                }
                float _t_dis = GetDistance(_t_city, _t_pair.Key);
                if (_t_dis < _t_min)
                {
                    _t_min = _t_dis;
                    _t_result = _t_pair.Key;
                }
            }
            return _t_result;
        }
        #endregion

        #region 行军
        /// <summary>
        /// 玩家 _uid 在地图上的一支行军（没有为 null）；自己的行军取自队伍的行军列表
        /// </summary>
        public MarchInfo GetMarchInfo(long _uid)
        {
            // For the own uid, the first entry of the own march list is returned. When that list
            // is empty, the dictionary is checked instead.
            if (_uid == CharacterMgr.instance.PlayerId)
            {
                List<MyWorldMarchInfo> _t_myList = BattleTeamMgr.instance.GetGetMyMarchList();
                if (_t_myList.Count > 0)
                    return new MarchInfo(_t_myList[0].SeverMarchInfo);
            }
            List<MarchInfo> _t_list;
            if (_m_dMarchDic.TryGetValue(_uid, out _t_list) && _t_list.Count > 0)
                return _t_list[0];
            return null;
        }

        /// <summary>
        /// 行军从地图上移除（其他玩家的行军结束时）
        /// </summary>
        public void DeleteMarchInfo(MarchInfo _info)
        {
            if (null == _info)
                return;
            List<MarchInfo> _t_list;
            if (!_m_dMarchDic.TryGetValue(_info.uid, out _t_list))
                return;
            // Removes the given object and any other entry for the same team, so a rebuilt
            // MarchInfo for that team also clears the old entry.
            _t_list.RemoveAll(_m => _m == _info || _m.teamId == _info.teamId);
            // An emptied list removes the uid, so GetMarchInfo then returns null for that player.
            if (_t_list.Count == 0)
                _m_dMarchDic.Remove(_info.uid);
        }

        /// <summary>
        /// 自己目标在格子 (_x, _y)、处于 _status 阶段的所有行军
        /// </summary>
        public List<MarchInfo> GetALLMarchingStatusMyPlayer(int _x, int _y, MarchingStatus _status)
        {
            List<MarchInfo> _t_result = new List<MarchInfo>();
            List<MyWorldMarchInfo> _t_myList = BattleTeamMgr.instance.GetGetMyMarchList();
            for (int i = 0; i < _t_myList.Count; i++)
            {
                GC2GS_MyWorldMarchInfo _t_info = _t_myList[i].SeverMarchInfo;
                // The target coordinates are cast to int before they are compared with _x and _y,
                // and the stage must equal _status exactly.
                if ((int)_t_info.getTargetX() == _x && (int)_t_info.getTargetY() == _y && _t_info.getStageType() == (int)_status)
                    _t_result.Add(new MarchInfo(_t_info));
            }
            return _t_result;
        }

        /// <summary>
        /// 自己在资源点 (_x, _y) 采集的行军（_teamId 小于 0 时任一队伍；没有为 null）
        /// </summary>
        public MarchInfo GetResPlayerID(int _x, int _y, int _teamId = -1)
        {
            // Only Collection-stage marches that target this spot are searched, and the first
            // matching team in list order is returned.
            List<MarchInfo> _t_list = GetALLMarchingStatusMyPlayer(_x, _y, MarchingStatus.Collection);
            for (int i = 0; i < _t_list.Count; i++)
            {
                if (_teamId < 0 || _t_list[i].teamId == _teamId)
                    return _t_list[i];
            }
            return null;
        }
        #endregion
    }
}
