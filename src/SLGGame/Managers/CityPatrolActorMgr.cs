/*
 * Keeps at most one patrol GameObject per map in a shared list. InitByMapId clears the map's old
 * actor, then places a new one on a random cell whose PatrolTerrains value is 0, positioned
 * through the map model. Removal by map or by cell both go through _removeActors, which destroys
 * the GameObject and drops its entry together.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 城内巡逻的角色：解锁一块地图后在它可巡逻的格子（PatrolTerrains 为 0）上放一个巡逻角色；
    /// 建筑放到某格上时，站在那一格的角色移除
    /// </summary>
    public class CityPatrolActorMgr : Singleton<CityPatrolActorMgr>
    {
        private class PatrolActor
        {
            public int mapId;
            public int x;
            public int y;
            public GameObject go;
        }

        private List<PatrolActor> _m_lActorList = new List<PatrolActor>();

        /// <summary>
        /// 在地图 _mapId 的一个空闲巡逻格上放巡逻角色（已有则换到新的格子）
        /// </summary>
        public void InitByMapId(int _mapId)
        {
            BaseMapModel _t_map = Singleton<CityMapModel>.instance.GetMapInfoByMapId(_mapId);
            if (_t_map == null || _t_map.PatrolTerrains == null)
                return;
            // Reached only when the map and grid exist, so a failed lookup keeps any old actor;
            // clearing first makes a repeat call move the actor rather than add a second one.
            _removeActors((_a) => _a.mapId == _mapId);

            int[,] _t_terrains = _t_map.PatrolTerrains;
            List<DLMapPos> _t_free = new List<DLMapPos>();
            for (int x = 0; x < _t_terrains.GetLength(0); x++)
                for (int y = 0; y < _t_terrains.GetLength(1); y++)
                    if (_t_terrains[x, y] == 0)
                        _t_free.Add(new DLMapPos(x, y));
            if (_t_free.Count == 0)
                return;

            // The int overload of Random.Range excludes its upper bound, so the index stays in
            // 0..Count-1.
            DLMapPos _t_cell = _t_free[Random.Range(0, _t_free.Count)];
            PatrolActor _t_actor = new PatrolActor();
            _t_actor.mapId = _mapId;
            _t_actor.x = _t_cell.x;
            _t_actor.y = _t_cell.z;
            _t_actor.go = new GameObject("patrol_" + _mapId);
            _t_actor.go.transform.position = _t_map.MapPointToWorldPoint(_t_cell);
            _m_lActorList.Add(_t_actor);
        }

        /// <summary>
        /// 移除站在格子 (_x, _y) 上的巡逻角色
        /// </summary>
        public void RemoveActorByPos(int _x, int _y)
        {
            // Matches on the cell only, across every map in the list.
            _removeActors((_a) => _a.x == _x && _a.y == _y);
        }

        private void _removeActors(System.Predicate<PatrolActor> _match)
        {
            // Walks backwards so RemoveAt does not shift an unvisited entry into the current
            // index.
            for (int i = _m_lActorList.Count - 1; i >= 0; i--)
            {
                if (!_match(_m_lActorList[i]))
                    continue;
                Object.Destroy(_m_lActorList[i].go);
                _m_lActorList.RemoveAt(i);
            }
        }
    }
}
