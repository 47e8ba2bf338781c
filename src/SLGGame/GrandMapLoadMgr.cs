/*
 * Loads grand map terrain assets through GrandMapResCore, caches them by a key built from a main
 * id and a sub id, and releases them again. `LoadGrandMap` fills the cache and records which key
 * was first loaded for each main id. The `ClearGrandMap` overloads remove entries and lower the
 * resource use count. `ClearCache` tears everything down, and it must clear the recorded maps
 * before it drops the records. A single GrandMapIndex object is reused for every load and release
 * and is overwritten before each use.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    public class GrandMapLoadMgr : Singleton<GrandMapLoadMgr>
    {
        /// <summary>
        /// Maps each main id to the combined key of the first sub id loaded for it; later sub ids
        /// under the same main id are not recorded. It is created lazily in LoadGrandMap and set to
        /// null by ClearCache.
        /// </summary>
        private Dictionary<int, long> clearDic;
        // The subId recorded in clearDic for each mainId.
        private Dictionary<int, int> clearSubDic = new Dictionary<int, int>();
        /// <summary>
        /// Owns the objects created from loaded resources; ClearCache discards them all at once.
        /// </summary>
        private ALResObjListContainer _m_alResObjList = new ALResObjListContainer();
        private GrandMapIndex _m_grandMapId = new GrandMapIndex();
        /// <summary>
        /// Loaded maps, keyed by ALCommon.mergeInt(mainId, subId).
        /// </summary>
        public Dictionary<long, SOGrandMap> _m_dGrandMap = new Dictionary<long, SOGrandMap>();
        public ALAssetBundleObj assetObj;

        public void PreLoadAtlasSprites()
        {
            // If the load fails or yields no object, assetObj keeps its previous value.
            SLGGameResModule.instance.loadAssetBundle(DmConstant.WorldMapGroundAssetBundlePath, (_assetDownloadedDelegate)((_isSuc, _assetObj) =>
            {
                if (!_isSuc || _assetObj == null)
                    return;
                _assetObj.staticAssetBundle();
                this.assetObj = _assetObj;
            }), null);
        }

        public void LoadGrandMap(int _mainId, int _subId, Action _loadedCall)
        {
            this._m_grandMapId.mainId = _mainId;
            this._m_grandMapId.subId = _subId;
            if (this.clearDic == null)
                this.clearDic = new Dictionary<int, long>();
            // Record only the first sub id for this main id, for example main 3 with sub 1 and
            // then sub 2 keeps the key for 3/1. This is the entry that ClearGrandMap(List) will
            // later release.
            long key = ALCommon.mergeInt(_mainId, _subId);
            if (!this.clearDic.ContainsKey(_mainId))
            {
                this.clearDic[_mainId] = key;
                this.clearSubDic[_mainId] = _subId;
            }
            // A cached map runs the callback at once, before this method returns; otherwise the
            // callback runs later, after OnGrandMapLoaded.
            if (this._m_dGrandMap.ContainsKey(key) || this._m_grandMapId == null)
            {
                if (_loadedCall == null)
                    return;
                _loadedCall();
            }
            else
                GrandMapResCore.instance.loadObj((ALBasicResIndexInfo)this._m_grandMapId, (Action<_ATALObjResObj<SOGrandMap>>)(x =>
                {
                    // The callback still runs when the load result is null, since OnGrandMapLoaded
                    // just returns in that case.
                    this.OnGrandMapLoaded(x);
                    if (_loadedCall == null)
                        return;
                    _loadedCall();
                }));
        }

        private void OnGrandMapLoaded(_ATALObjResObj<SOGrandMap> _grandMapResObj)
        {
            if (_grandMapResObj == null)
                return;
            long key = ALCommon.mergeInt(_grandMapResObj.mainId, _grandMapResObj.subId);
            // Only the first object for a key is kept, so a repeated load does not replace a
            // cached map.
            if (this._m_dGrandMap.ContainsKey(key))
                return;
            this._m_dGrandMap[key] = _grandMapResObj.createObj(this._m_alResObjList, true);
        }

        public void ClearCache()
        {
            // This must run before clearDic is cleared and nulled, because ClearGrandMap(List)
            // returns early when clearDic is null. Maps missing from clearDic are dropped by the
            // Clear below without a use count reduction.
            this.ClearGrandMap((List<int>)null);
            if (this._m_dGrandMap != null)
                this._m_dGrandMap.Clear();
            this.assetObj = (ALAssetBundleObj)null;
            if (this.clearDic != null)
                this.clearDic.Clear();
            this.clearDic = (Dictionary<int, long>)null;
            this._m_alResObjList.discard();
        }

        public SOGrandMap GetGrandMap(GrandMapIndex _grandMapId)
        {
            if (_grandMapId == null)
                return (SOGrandMap)null;
            long key = ALCommon.mergeInt(_grandMapId.mainId, _grandMapId.subId);
            SOGrandMap soGrandMap = (SOGrandMap)null;
            this._m_dGrandMap.TryGetValue(key, out soGrandMap);
            // Casting to UnityEngine.Object uses Unity's null check, so a destroyed asset also
            // counts as missing and is logged.
            if ((UnityEngine.Object)soGrandMap == (UnityEngine.Object)null)
                Debug.LogError((object)(_grandMapId.mainId.ToString() + " - " + (object)_grandMapId.subId + "地形资源不存在"));
            return soGrandMap;
        }

        public SOGrandMap GetGrandMap(int _mainId, int _subId)
        {
            long key = ALCommon.mergeInt(_mainId, _subId);
            SOGrandMap soGrandMap = (SOGrandMap)null;
            this._m_dGrandMap.TryGetValue(key, out soGrandMap);
            if ((UnityEngine.Object)soGrandMap == (UnityEngine.Object)null)
                Debug.LogError((object)(_mainId.ToString() + " - " + (object)_subId + "地形资源不存在"));
            return soGrandMap;
        }

        /// <summary>
        /// Removes a single map and lowers its use count once; a key that is not cached changes
        /// nothing beyond the shared index.
        /// </summary>
        public void ClearGrandMap(int _mainId, int _subId)
        {
            this._m_grandMapId.mainId = _mainId;
            this._m_grandMapId.subId = _subId;
            if (this._m_grandMapId == null)
            {
                return;
            }
            long key = ALCommon.mergeInt(_mainId, _subId);
            if (!this._m_dGrandMap.ContainsKey(key))
                return;
            this._m_dGrandMap[key] = (SOGrandMap)null;
            this._m_dGrandMap.Remove(key);
            GrandMapResCore.instance.reduceUseCount((ALBasicResIndexInfo)this._m_grandMapId);
        }

        /// <summary>
        /// Releases every recorded main id that is not in _list; a null _list releases them all.
        /// For example, with entries for main ids 1 and 2 and _list [2], only main id 1 is
        /// released. Records whose map is no longer cached stay in clearDic.
        /// </summary>
        public void ClearGrandMap(List<int> _list)
        {
            if (this._m_dGrandMap == null || this.clearDic == null)
                return;
            List<int> intList = new List<int>();
            using (Dictionary<int, long>.Enumerator enumerator = this.clearDic.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<int, long> current = enumerator.Current;
                    if (_list == null || !_list.Contains(current.Key))
                    {
                        if (this._m_dGrandMap.ContainsKey(current.Value))
                        {
                            intList.Add(current.Key);
                            this._m_dGrandMap[current.Value] = (SOGrandMap)null;
                            this._m_dGrandMap.Remove(current.Value);
                            this._m_grandMapId.mainId = current.Key;
                            // The use count is reduced with the subId that was recorded for this mainId.
                            int subId;
                            this.clearSubDic.TryGetValue(current.Key, out subId);
                            this._m_grandMapId.subId = subId;
                            GrandMapResCore.instance.reduceUseCount((ALBasicResIndexInfo)this._m_grandMapId);
                        }
                    }
                }
            }
            // Keys are removed only after enumeration ends, because removing from clearDic while
            // enumerating it would throw.
            foreach (int key in intList)
                this.clearDic.Remove(key);
        }
    }
}
