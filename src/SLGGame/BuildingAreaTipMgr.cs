/*
 * Keeps one floor-outline tip object per building UID, all parented under a single root object
 * that persists across scene loads. Init must run before any tip is added, because each tip object
 * pops its tiles from the cache Init builds and reaches the root through this singleton. Callers
 * add, move, recolour, rekey and remove tips by UID. Lookups of an unknown UID log an error and
 * return, except removal, which ignores it silently. During building placement,
 * OnBeginDrawBuilding shows every other tip in the occupied colour, and OnEndDrawBuilding hides
 * them again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class BuildingAreaTipMgr
    {
        //! Instance.
        private static BuildingAreaTipMgr _g_instance = new BuildingAreaTipMgr();
        //! Get instance.
        public static BuildingAreaTipMgr instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new BuildingAreaTipMgr();
                }
                return _g_instance;
            }
        }

        /// <summary>
        /// Keyed by building UID; each value owns its tiles and its parent object until it is
        /// cleared.
        /// </summary>
        private Dictionary<long, BuildingAreaTipObj> _m_dBuildingAreaTipObj;

        private WCGBuildingAreaTipGoCache _m_gcCache;

        private GameObject _m_sRootGo;

        public WCGBuildingAreaTipGoCache Cache
        {
            get
            {
                return _m_gcCache;
            }
        }

        public GameObject RootGo
        {
            get
            {
                return _m_sRootGo;
            }
        }

        public BuildingAreaTipMgr()
        {
            _m_dBuildingAreaTipObj = new Dictionary<long, BuildingAreaTipObj>();
            // The root is created when the singleton is constructed and kept across scene loads,
            // so tips parented under it survive scene changes.
            _m_sRootGo = new GameObject();
            _m_sRootGo.name = "area_tip_root";
            GameObject.DontDestroyOnLoad(_m_sRootGo);
        }

        public void Init()
        {
            _m_gcCache = new WCGBuildingAreaTipGoCache();
            // Fills the tile cache from the common prefab; Cache stays null until this runs.
            _m_gcCache.init(SLGGameCommonInfo.instance.obj.prefab_Go);
        }

        public void clear()
        {
            // Each tip returns its tiles to the cache and destroys its parent before the map is
            // emptied.
            foreach(var v in _m_dBuildingAreaTipObj.Values)
            {
                v.clear();
            }
            _m_dBuildingAreaTipObj.Clear();
        }

        public void AddAreaTipsObj(long _uid, int _length, int _width, Vector3 _pos)
        {
            // A duplicate UID is logged and ignored, leaving the existing tip untouched.
            if (_m_dBuildingAreaTipObj.ContainsKey(_uid))
            {
                Debug.LogError("重复加入地板tip,ID为:"+_uid);
                return;
            }
            else
            {
                _m_dBuildingAreaTipObj.Add(_uid,new BuildingAreaTipObj(_uid, _length, _width, _pos));
            }

        }

        public void RemoveTipsObj(long _uid)
        {
            // Tiles are released before the entry is dropped; an unknown UID does nothing.
            if (_m_dBuildingAreaTipObj.ContainsKey(_uid))
            {
                _m_dBuildingAreaTipObj[_uid].clear();
                _m_dBuildingAreaTipObj.Remove(_uid);
            }
        }

        public void ChangeAreaTips(long _uid, bool _isCanSet, Vector3 _pos)
        {
            if (!_m_dBuildingAreaTipObj.ContainsKey(_uid))
            {
                Debug.LogError("找不到地板tip,ID为:" + _uid);
                return;
            }
            // Besides recolouring, this activates the tip and moves it to the given position.
            if (_isCanSet)
            {
                _m_dBuildingAreaTipObj[_uid].changeAreaTips(SLGBuildingAreaColorType.CAN_BUILD,_pos);
            }
            else
            {
                _m_dBuildingAreaTipObj[_uid].changeAreaTips(SLGBuildingAreaColorType.NOT_CAN_BUILD, _pos);
            }
        }

        public void SetAllAcitve(bool _active)
        {
            foreach(var obj in _m_dBuildingAreaTipObj.Values)
            {
                obj.SetActive(_active);
            }
        }
        public void OnBeginDrawBuilding(long _uid)
        {
            foreach(var obj in _m_dBuildingAreaTipObj.Values)
            {
                // The tip of the building being placed keeps its state; every other tip is
                // activated and shown in the occupied colour.
                if(obj.BuildingUID != _uid)
                {
                    obj.changeAreaTips(SLGBuildingAreaColorType.BUILD_OCCUPY);
                }
            }
        }
        public void OnEndDrawBuilding(long _uid)
        {
            foreach (var obj in _m_dBuildingAreaTipObj.Values)
            {
                // Hides every other tip; the placed building's tip is left as it is.
                if (obj.BuildingUID != _uid)
                {
                    obj.SetActive(false);
                }
            }
        }

        public void ChangeBuildingUID(long _oldUID, long _newUID)
        {
            if (_m_dBuildingAreaTipObj.ContainsKey(_oldUID))
            {
                // Renames the tip and its parent first, then re-adds it under the new key and
                // drops the old one; if the new UID is already a key, Add throws before the old
                // key is removed.
                _m_dBuildingAreaTipObj[_oldUID].BuildingUID = _newUID;
                _m_dBuildingAreaTipObj.Add(_newUID, _m_dBuildingAreaTipObj[_oldUID]);
                _m_dBuildingAreaTipObj.Remove(_oldUID);
            }
            else
            {
                Debug.LogError("要改变地板tip不存在,ID为:" + _oldUID);
            }

        }

        public void SetAreaTipsPos(long _uid, Vector3 _pos)
        {
            if (!_m_dBuildingAreaTipObj.ContainsKey(_uid))
            {
                Debug.LogError("找不到地板tip,ID为:" + _uid);
                return;
            }
            else
            {
                // Moves the parent only; tile colours and visibility are unchanged.
                _m_dBuildingAreaTipObj[_uid].SetPos(_pos);
            }
        }
    }
}
