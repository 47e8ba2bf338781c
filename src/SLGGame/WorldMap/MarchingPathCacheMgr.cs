/*
 * Tracks the march-path objects shown on the map, keyed by player uid and then team id, and
 * recycles retired objects through a stack. createItem or popItem hands out an object and
 * registers it. pushBack2DCacheItem unregisters an object, deactivates it and stacks it for reuse.
 * The two are meant to be called in pairs with the same uid and team.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 地图上显示中的行军路线（以玩家 uid 与队伍 id 为键）与收回待用的路线对象。
    /// </summary>
    public class MarchingPathCacheMgr : Singleton<MarchingPathCacheMgr>
    {
        private Dictionary<long, Dictionary<int, GameObject>> _m_dShowDic = new Dictionary<long, Dictionary<int, GameObject>>();
        private Stack<GameObject> _m_sFreeStack = new Stack<GameObject>();

        /// <summary>
        /// 取一个收回的路线对象（没有为 null），登记为玩家 _uid 队伍 _teamId 的行军
        /// </summary>
        public GameObject popItem(long _uid, int _teamId)
        {
            GameObject _t_go = null;
            // Entries that compare equal to null, such as destroyed Unity objects, are skipped
            // until a live one is found or the stack is empty.
            while (_m_sFreeStack.Count > 0 && null == _t_go)
                _t_go = _m_sFreeStack.Pop();
            if (null == _t_go)
                return null;
            _t_go.SetActive(true);
            AddDicMarchingPathGoCacheItem(_t_go, _uid, _teamId);
            return _t_go;
        }

        /// <summary>
        /// 取一个路线对象登记为玩家 _uid 队伍 _teamId 的行军：有收回的用收回的，没有时用公共信息里的
        /// 行军路线预制体（NewmarchingPathGo）新建一个；公共信息未加载时为 null
        /// </summary>
        public GameObject createItem(long _uid, int _teamId)
        {
            GameObject _t_go = popItem(_uid, _teamId);
            if (null != _t_go)
                return _t_go;
            // The prefab comes from the common game info, so nothing can be built before that info
            // is loaded; in that case an error is logged and null is returned.
            if (null == SLGGameCommonInfo.instance.obj || null == SLGGameCommonInfo.instance.obj.NewmarchingPathGo)
            {
                Debug.LogError("NewmarchingPathGo 行军路线预制体 为空");
                return null;
            }
            _t_go = Object.Instantiate<GameObject>(SLGGameCommonInfo.instance.obj.NewmarchingPathGo);
            _t_go.SetActive(true);
            AddDicMarchingPathGoCacheItem(_t_go, _uid, _teamId);
            return _t_go;
        }

        /// <summary>
        /// 登记显示中的行军路线
        /// </summary>
        public void AddDicMarchingPathGoCacheItem(GameObject _go, long _uid, int _teamId)
        {
            Dictionary<int, GameObject> _t_teams;
            if (!_m_dShowDic.TryGetValue(_uid, out _t_teams))
            {
                _t_teams = new Dictionary<int, GameObject>();
                _m_dShowDic[_uid] = _t_teams;
            }
            // A second registration for the same team replaces the first object in the table
            // without stacking it.
            _t_teams[_teamId] = _go;
        }

        /// <summary>
        /// 玩家 _uid 队伍 _teamId 显示中的行军路线（没有为 null）
        /// </summary>
        public GameObject GetDicMarchingPathGoCacheItem(long _uid, int _teamId)
        {
            Dictionary<int, GameObject> _t_teams;
            GameObject _t_go;
            if (_m_dShowDic.TryGetValue(_uid, out _t_teams) && _t_teams.TryGetValue(_teamId, out _t_go))
                return _t_go;
            return null;
        }

        /// <summary>
        /// 玩家 _uid 显示中的一条行军路线（没有为 null）
        /// </summary>
        public GameObject GetDicMarchingPathGoCacheItem(long _uid)
        {
            Dictionary<int, GameObject> _t_teams;
            if (_m_dShowDic.TryGetValue(_uid, out _t_teams))
            {
                // Returns whichever entry the dictionary enumerates first, so with several teams
                // the chosen path is not tied to any team order.
                foreach (var _t_pair in _t_teams)
                    return _t_pair.Value;
            }
            return null;
        }

        /// <summary>
        /// 玩家 _uid 显示中的行军路线的队伍 id
        /// </summary>
        public List<int> GetShowTeamIds(long _uid)
        {
            // A new list is built on each call; it is empty when the player has no shown paths,
            // never null.
            List<int> _t_result = new List<int>();
            Dictionary<int, GameObject> _t_teams;
            if (_m_dShowDic.TryGetValue(_uid, out _t_teams))
                _t_result.AddRange(_t_teams.Keys);
            return _t_result;
        }

        /// <summary>
        /// 行军路线不再显示：取消登记，隐藏后收回待用
        /// </summary>
        public void pushBack2DCacheItem(GameObject _go, long _uid, int _teamId)
        {
            Dictionary<int, GameObject> _t_teams;
            if (_m_dShowDic.TryGetValue(_uid, out _t_teams))
            {
                GameObject _t_go;
                // The entry is removed only if it still holds this exact object, so returning a
                // stale path does not unregister a newer one for that team.
                if (_t_teams.TryGetValue(_teamId, out _t_go) && _t_go == _go)
                    _t_teams.Remove(_teamId);
                // Empty inner tables are dropped, so the outer table only holds players who have
                // shown paths.
                if (_t_teams.Count == 0)
                    _m_dShowDic.Remove(_uid);
            }
            // A null object is only unregistered; nothing is stacked.
            if (null == _go)
                return;
            _go.SetActive(false);
            _m_sFreeStack.Push(_go);
        }
    }
}
