/*
 * Decides which bubble a city building shows, and produces bubble objects and flying-resource
 * objects from per-model caches. GetBubbleType maps a building's type and state to a
 * BuildingBubbleType; that value, paired with a main id, forms a ResourcesBubbleIndex whose
 * objName keys the caches. A cache is created on first request, then its model is loaded through a
 * callback and the first loaded template initialises it. Items are popped inside that callback and
 * pushed back once used. Discard empties every cache, the initialised set and the loader.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 气泡工厂：按建筑的状态决定气泡的类型和模型，模型由 BubbleModelResCore 加载，
    /// 建筑气泡和飞出的资源各按模型放在自己的缓存里（ResourcesBuildingBubbleCache、ResourcesPartCache）
    /// </summary>
    public class BuildingBubbleFactory
    {
        /// <summary>建筑气泡模型的主 id（子 id 为气泡类型）</summary>
        private const int BUBBLE_MODEL_MAIN_ID = 1001;
        /// <summary>飞出资源模型的主 id（子 id 为资源建筑的类型）</summary>
        private const int PART_MODEL_MAIN_ID = 1002;

        /// <summary>
        /// Keyed by the index's objName, so two indices with the same objName share one cache.
        /// </summary>
        private Dictionary<string, ResourcesBuildingBubbleCache> _m_dBubbleCacheDic = new Dictionary<string, ResourcesBuildingBubbleCache>();
        private Dictionary<string, ResourcesPartCache> _m_dPartCacheDic = new Dictionary<string, ResourcesPartCache>();
        /// <summary>已用模板初始化过的缓存（按模型名）</summary>
        private HashSet<string> _m_hInitedCacheSet = new HashSet<string>();

        /// <summary>
        /// 预加载每种气泡的模型
        /// </summary>
        public void PreLoadBubble()
        {
            // Enum.GetValues lists every BuildingBubbleType; None is skipped because it means no
            // bubble.
            foreach (BuildingBubbleType _t_type in Enum.GetValues(typeof(BuildingBubbleType)))
            {
                if (_t_type == BuildingBubbleType.None)
                    continue;
                // A null delegate only creates the cache and loads and initialises its template;
                // no item is popped.
                _getBubbleCache(_createIndex(BUBBLE_MODEL_MAIN_ID, (int)_t_type), null);
            }
        }

        /// <summary>
        /// 释放所有缓存和加载的模型
        /// </summary>
        public void Discard()
        {
            // Each cache discards its items before the dictionaries are emptied. Clearing
            // _m_hInitedCacheSet lets caches created later be initialised again.
            foreach (var _t_cache in _m_dBubbleCacheDic.Values)
                _t_cache.discard();
            foreach (var _t_cache in _m_dPartCacheDic.Values)
                _t_cache.discard();
            _m_dBubbleCacheDic.Clear();
            _m_dPartCacheDic.Clear();
            _m_hInitedCacheSet.Clear();
            BubbleModelResCore.instance.discard();
        }

        /// <summary>
        /// 建筑当前的状态需要气泡
        /// </summary>
        public bool IsNeedCreateBubble(BaseBuildingModel _info)
        {
            return GetBubbleType(_info) != BuildingBubbleType.None;
        }

        /// <summary>
        /// 收取资源后气泡应移除
        /// </summary>
        public bool IsRemoveBubble(BaseBuildingModel _info)
        {
            return !IsNeedCreateBubble(_info);
        }

        /// <summary>
        /// 建筑当前状态的气泡类型
        /// </summary>
        public BuildingBubbleType GetBubbleType(BaseBuildingModel _info)
        {
            // A building that is upgrading never shows a bubble, whatever its type.
            if (null == _info || _info.IsUpgrade)
                return BuildingBubbleType.None;
            switch (_info.RefData.BuildingType)
            {
                case EnumBuildingType.GoldMine:
                case EnumBuildingType.Sawmill:
                case EnumBuildingType.Quarry:
                case EnumBuildingType.Smelt:
                case EnumBuildingType.Farm:
                    {
                        ResourcesBuildingModel _t_res = _info as ResourcesBuildingModel;
                        // Either full storage or IsShowBubble gives the collect bubble. A building
                        // whose model is not a ResourcesBuildingModel gets none.
                        if (null != _t_res && (_t_res.IsFull() || _t_res.IsShowBubble()))
                            return BuildingBubbleType.ResourceCollect;
                        return BuildingBubbleType.None;
                    }
                case EnumBuildingType.Barracks:
                case EnumBuildingType.MagicBarracks:
                case EnumBuildingType.Hospital:
                    {
                        ArmyBuildingModel _t_army = _info as ArmyBuildingModel;
                        if (null == _t_army)
                            return BuildingBubbleType.None;
                        // Any state other than ArmyBuildingState.None counts as recruiting or
                        // curing.
                        return _t_army.BuildingState == ArmyBuildingState.None ? BuildingBubbleType.ArmyIdle : BuildingBubbleType.ArmyRecruitOrCure;
                    }
                case EnumBuildingType.Ordnance:
                    // Only the head of the upgrade queue decides the bubble; an empty queue passes
                    // null and yields the idle type.
                    return _getQueueBubbleType(Singleton<ApparatusModel>.instance.upgradeQueue.Count > 0 ? Singleton<ApparatusModel>.instance.upgradeQueue[0] : null,
                        BuildingBubbleType.ApparatusIdle, BuildingBubbleType.ApparatusFree, BuildingBubbleType.ApparatusUpgrade);
                case EnumBuildingType.Institute:
                    return _getQueueBubbleType(Singleton<ScienceModel>.instance.upgradeQueue.Count > 0 ? Singleton<ScienceModel>.instance.upgradeQueue[0] : null,
                        BuildingBubbleType.ScienceIdle, BuildingBubbleType.ScienceFree, BuildingBubbleType.ScienceResearch);
                case EnumBuildingType.PetSchool:
                    return _getQueueBubbleType(Singleton<AstrologyModel>.instance.upgradeQueue.Count > 0 ? Singleton<AstrologyModel>.instance.upgradeQueue[0] : null,
                        BuildingBubbleType.PetSchoolIdle, BuildingBubbleType.PetSchoolFree, BuildingBubbleType.PetSchoolResearch);
            }
            return BuildingBubbleType.None;
        }

        /// <summary>
        /// 队列空闲、可免费加速（剩余时间不超过免费时间）或正在升级
        /// </summary>
        private BuildingBubbleType _getQueueBubbleType(UpgradeItemModel _head, BuildingBubbleType _idle, BuildingBubbleType _free, BuildingBubbleType _upgrade)
        {
            if (null == _head)
                return _idle;
            // Equal times count as free. Example: with FreeTime 300, an UpgradeTime of 300 gives
            // _free and 301 gives _upgrade.
            return _head.UpgradeTime <= Singleton<CharacterMgr>.instance.FreeTime ? _free : _upgrade;
        }

        /// <summary>
        /// 建筑当前状态的气泡模型；_bubble 不为空时记下气泡类型
        /// </summary>
        public ResourcesBubbleIndex GetBubbleModelByType(BaseBuildingModel _info, BuildingBubble _bubble)
        {
            BuildingBubbleType _t_type = GetBubbleType(_info);
            if (null != _bubble)
                _bubble.BubbleType = _t_type;
            // The index is built even when the type is None.
            return _createIndex(BUBBLE_MODEL_MAIN_ID, (int)_t_type);
        }

        /// <summary>
        /// 资源建筑收取时飞出的资源模型
        /// </summary>
        public ResourcesBubbleIndex GetPartModelByType(BaseBuildingModel _info)
        {
            // The sub id is the building type's enum value, so each resource building type gets
            // its own flying model.
            return _createIndex(PART_MODEL_MAIN_ID, (int)_info.RefData.BuildingType);
        }

        /// <summary>
        /// 为建筑创建气泡，模型加载完成后放到气泡上（_delegate 随后调用）
        /// </summary>
        public BuildingBubble PopItem(BaseBuildingModel _info, CityBuildingView _view, Action<BuildingBubble> _delegate)
        {
            // The bubble is returned at once, but its model is set only when the cache callback
            // runs, so code that needs the model should wait for _delegate.
            BuildingBubble _t_bubble = new BuildingBubble(_info, _view);
            ResourcesBubbleIndex _t_index = GetBubbleModelByType(_info, _t_bubble);
            _getBubbleCache(_t_index, (_cache) =>
            {
                // SetModel comes before Update, so the bubble reflects its state as soon as it has
                // a model.
                _t_bubble.SetModel(_t_index, _cache.popItem());
                _t_bubble.Update();
                if (null != _delegate)
                    _delegate(_t_bubble);
            });
            return _t_bubble;
        }

        /// <summary>
        /// 取一个飞出的资源，放在 _pos，朝向 _rotating
        /// </summary>
        public ResourcesPart PopItem(ResourcesBubbleIndex _index, Vector3 _pos, Vector3 _rotating, Action<ResourcesPart> _delegate)
        {
            ResourcesPart _t_part = new ResourcesPart();
            _getPartCache(_index, (_cache) =>
            {
                // Position and rotation are applied only after the model arrives; until then the
                // returned part has none.
                _t_part.setModel(_index, _cache.popItem());
                _t_part.setPosition(_pos);
                _t_part.setEul(_rotating);
                if (null != _delegate)
                    _delegate(_t_part);
            });
            return _t_part;
        }

        public void PushBackBubbleCacheItem(ResourcesBubbleIndex _index, GameObject _go)
        {
            ResourcesBuildingBubbleCache _t_cache;
            // Objects with a null index, or whose cache is gone (for example after Discard), are
            // released instead of cached.
            if (null != _index && _m_dBubbleCacheDic.TryGetValue(_index.objName, out _t_cache))
                _t_cache.pushBackCacheItem(_go);
            else
                GarvaFen.ALCommon.releaseGameObj(_go);
        }

        public void PushBackPartCacheItem(ResourcesBubbleIndex _index, GameObject _go)
        {
            ResourcesPartCache _t_cache;
            if (null != _index && _m_dPartCacheDic.TryGetValue(_index.objName, out _t_cache))
                _t_cache.pushBackCacheItem(_go);
            else
                GarvaFen.ALCommon.releaseGameObj(_go);
        }

        private ResourcesBubbleIndex _createIndex(int _mainId, int _subId)
        {
            // A new index is made on every call; caches match it by objName, not by object
            // identity.
            ResourcesBubbleIndex _t_index = new ResourcesBubbleIndex();
            _t_index.mainId = _mainId;
            _t_index.subId = _subId;
            return _t_index;
        }

        /// <summary>
        /// 模型的缓存，第一次用时加载模型并以它为模板初始化
        /// </summary>
        private void _getBubbleCache(ResourcesBubbleIndex _index, Action<ResourcesBuildingBubbleCache> _delegate)
        {
            ResourcesBuildingBubbleCache _t_cache;
            // The cache is registered before its template loads, so a second request made before
            // loading finishes reuses the same cache object.
            if (!_m_dBubbleCacheDic.TryGetValue(_index.objName, out _t_cache))
            {
                _t_cache = new ResourcesBuildingBubbleCache();
                _m_dBubbleCacheDic.Add(_index.objName, _t_cache);
            }
            // The template is loaded on every call, not only the first, but only the first
            // successful load initialises the cache.
            _loadTemplate(_index, (_template) =>
            {
                // HashSet.Add returns false for a repeated key, so init runs once per model. The
                // "bubble:" and "part:" prefixes keep the two kinds apart when they share an
                // objName.
                if (_m_hInitedCacheSet.Add("bubble:" + _index.objName))
                    _t_cache.init(_template);
                if (null != _delegate)
                    _delegate(_t_cache);
            });
        }

        private void _getPartCache(ResourcesBubbleIndex _index, Action<ResourcesPartCache> _delegate)
        {
            ResourcesPartCache _t_cache;
            if (!_m_dPartCacheDic.TryGetValue(_index.objName, out _t_cache))
            {
                _t_cache = new ResourcesPartCache();
                _m_dPartCacheDic.Add(_index.objName, _t_cache);
            }
            _loadTemplate(_index, (_template) =>
            {
                if (_m_hInitedCacheSet.Add("part:" + _index.objName))
                    _t_cache.init(_template);
                if (null != _delegate)
                    _delegate(_t_cache);
            });
        }

        private void _loadTemplate(ResourcesBubbleIndex _index, Action<GameObject> _delegate)
        {
            BubbleModelResCore.instance.loadObj(_index, (_resObj) =>
            {
                // A missing resource or a failed createObj logs an error and the delegate is never
                // called, so a waiting bubble or part is left without a model.
                GameObject _t_template = null == _resObj ? null : _resObj.createObj(null, false);
                if (null == _t_template)
                {
                    Debug.LogError("bubble model load failed: " + _index.assetPath + "/" + _index.objName);
                    return;
                }
                _delegate(_t_template);
            });
        }
    }
}
