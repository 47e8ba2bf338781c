/*
 * Game-world overlay window that hands out pooled blood bars and special-damage tips.
 * _onWndInitDone builds one blood-bar cache per bar type found on the view, and one tip cache per
 * configured tip type. The pop and push methods map an actor type and relation to the matching
 * cache, and the relation stored on each popped bar lets push find the same cache again.
 * showSpecialHurtInfo takes a tip from its type's cache and places it at a world position.
 * refreshWnd re-renders every tip in use, and _onDiscard releases all caches.
 */
using GarvaFen;
using SLGBattle;
using System;
using System.Collections.Generic;
using UnityEngine;

//------------------------------------------------------------------------------------------
//                  血条GUI的窗口类
//-------------------------------------------------------------------------------------------

namespace SLGGame
{
    public class WCGGGUIWndBlood : SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>
    {
        /// <summary>
        /// Applied to each tip as it is shown.
        /// </summary>
        private float _m_fWndScale = 1.0f;//当前窗口的缩放值
        //各种游戏界面元素的缓存
        private Dictionary<BRIDAVEXBloodBarType, WCGBloodUICache> bloodUICacheMap = new Dictionary<BRIDAVEXBloodBarType, WCGBloodUICache>();

        //选择技能操作结束回调代理(选择一个目标区域之后进行的回调) 
        //参数为当前的选择技能目标区域中心位置(屏幕坐标)
        public Action<Vector2> onSelectHeroSkillOpEnd = null;

        //*****************特殊伤害提示相关**************************
        public class WCGSpecialHurtUICahceData
        {
            public BRIDAVEXSpecialHurtTipType tipType;//特殊伤害类型
            public WCGSpecialHurtTipUICache tipUICache;//对应的单个特殊伤害UI缓存池
            public float disableTime;//显示时间

            /// <summary>
            /// A tip configured as NONE leaves every field unset and builds no cache; the null
            /// checks in discard and refreshWnd let such entries pass through them.
            /// </summary>
            public WCGSpecialHurtUICahceData(Transform _trans , WCGGGUIMonoSpecialHurtTipUI _monoSpecialHurtTipUI )
            {
                if(_monoSpecialHurtTipUI.tip_type != BRIDAVEXSpecialHurtTipType.NONE)
                {
                    tipType = _monoSpecialHurtTipUI.tip_type;
                    disableTime = _monoSpecialHurtTipUI.resTipObj.disableTime;
                    // Each tip type gets its own cache under the window transform, seeded from the
                    // tip's resource object.
                    tipUICache = new WCGSpecialHurtTipUICache(_trans);
                    tipUICache.init(_monoSpecialHurtTipUI.resTipObj);
                }
            }

            public void discard()
            {
                if(null != tipUICache)
                {
                    tipUICache.discard();
                    // Nulled after discarding so that a second discard call does nothing.
                    tipUICache = null;
                }
            }
        }

        //各种特殊伤害提示UI缓存的列表 
        private List<WCGSpecialHurtUICahceData> _m_ucSpecialHurtTipCacheList = new List<WCGSpecialHurtUICahceData>();
        //******************************************************************

        #region overrides
        public WCGGGUIWndBlood()
            : base(EALUIWndLayer.GAME_WORLD_UI)
        {

        }

        protected override string _monoAssetPath
        {
            get
            {
                return WCGGGUIMonoBlood.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return WCGGGUIMonoBlood.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Reset only empties the map and the callback; the pooled bars themselves are released
            // in _onDiscard.
            bloodUICacheMap.Clear();

            onSelectHeroSkillOpEnd = null;
        }

        protected override void _onDiscard()
        {
            foreach(var cache in bloodUICacheMap.Values)
            {
                cache.discard();
            }
            bloodUICacheMap.Clear();

            for (int i = 0; i < _m_ucSpecialHurtTipCacheList.Count;i++ )
            {
                _m_ucSpecialHurtTipCacheList[i].discard();
            }
            _m_ucSpecialHurtTipCacheList.Clear();

            onSelectHeroSkillOpEnd = null;
        }

        protected override void _onWndInitDone()
        {
            WCGBloodUICache cacheItem = null;
            if (null != wnd.selfHeroBloodBarUI)
            {
                // Own-hero bars pool between 6 and 10 items, and enemy-hero bars between 18 and
                // 20. Dictionary.Add throws if both views carry the same bar_type.
                cacheItem = new WCGBloodUICache(wnd , 6, 10);
                cacheItem.init(wnd.selfHeroBloodBarUI.monoBloodBar);
                bloodUICacheMap.Add(wnd.selfHeroBloodBarUI.bar_type, cacheItem);
            }
            if (null != wnd.enemyHeroBloodBarUI)
            {
                cacheItem = new WCGBloodUICache(wnd , 18, 20);
                cacheItem.init(wnd.enemyHeroBloodBarUI.monoBloodBar);
                bloodUICacheMap.Add(wnd.enemyHeroBloodBarUI.bar_type, cacheItem);
            }

            //配置特殊伤害提示的缓存

            _m_ucSpecialHurtTipCacheList = new List<WCGSpecialHurtUICahceData>();
            // Null entries in the configured tip list are skipped, while NONE tips still get an
            // entry.
            if( null != wnd.specialHurt_tip_obj_List )
            {
                WCGGGUIMonoSpecialHurtTipUI curMonoSpecialHurtTipUI = null;
                WCGSpecialHurtUICahceData curResCacheData = null;
                for (int i = 0; i < wnd.specialHurt_tip_obj_List.Count; i++)
                {
                    curMonoSpecialHurtTipUI = wnd.specialHurt_tip_obj_List[i];
                    if (null == curMonoSpecialHurtTipUI)
                    {
                        continue;
                    }

                    curResCacheData = new WCGSpecialHurtUICahceData(wnd.transform , curMonoSpecialHurtTipUI);
                    _m_ucSpecialHurtTipCacheList.Add(curResCacheData);
                }
            }
        }
        #endregion

        private WCGBloodUICache _getBloodUICache(BRIDAVEXBloodBarType _type)
        {
            WCGBloodUICache ret = null;
            // TryGetValue leaves ret null for an unregistered type.
            bloodUICacheMap.TryGetValue(_type,out ret);

            return ret;
        }

        private WCGBloodUICache _getBloodUICache(SLGGame.RefData.EnumActorType _actorType,BRIDAVEXRelationType _relation)
        {
            // Only heroes get a bar type: an ENEMY hero maps to ENEMY_HERO_BLOOD and any other
            // relation to HERO_BLOOD. Non-hero actors stay NONE, which finds a cache only if one
            // was registered under NONE.
            BRIDAVEXBloodBarType eType = BRIDAVEXBloodBarType.NONE;

            if (_actorType == SLGGame.RefData.EnumActorType.HERO)
            {
                if (_relation == BRIDAVEXRelationType.ENEMY)
                {
                    eType = BRIDAVEXBloodBarType.ENEMY_HERO_BLOOD;
                }
                else
                {
                    eType = BRIDAVEXBloodBarType.HERO_BLOOD;
                }
            }

            return _getBloodUICache(eType);
        }

        public WCGGGUIWndBloodBar popWCGGGUIWndBloodBar(SLGGame.RefData.EnumActorType _actorType, BRIDAVEXRelationType _relation)
        {
            WCGBloodUICache ucCache = _getBloodUICache(_actorType, _relation);
            if (null == ucCache)
            {
                return null;
            }

            // A null item from the pool is passed back to the caller unchanged.
            WCGGGUIWndBloodBar ret = ucCache.popItem();
            if (null != ret)
            {
                ret.showWnd();

                // The relation is stored on the bar because push looks up the cache from it.
                ret.relation = _relation;
            }

            return ret;
        }

        /// <summary>
        /// Callers must pass the same actor type they used in pop; otherwise the bar may go to
        /// another cache or not be returned at all.
        /// </summary>
        public void pushWCGGGUIWndBloodBar(SLGGame.RefData.EnumActorType _actorType, WCGGGUIWndBloodBar _bar)
        {
            if (null == _bar)
            {
                return;
            }

            WCGBloodUICache ucCache = _getBloodUICache(_actorType, _bar.relation);
            if (null == ucCache)
            {
                return;
            }

            ucCache.pushBackCacheItem(_bar);
        }

        /// <summary>
        /// 显示特殊伤害提示 
        /// </summary>
        public void showSpecialHurtInfo(BRIDAVEXSpecialHurtTipType _type, Vector3 _worldPos, string _value)
        {
            // An unknown tip type, or a null item from its cache, ends the call without showing
            // anything.
            WCGSpecialHurtUICahceData resListData = _getResUICahceData(_type);
            if(null == resListData)
            {
                return;
            }
            WCGGGUIWndSpecialHurtTipItem popItem = resListData.tipUICache.popItem();
            if(null == popItem)
            {
                return;
            }

            // The item is shown and given its position, text and scale before DisableShowTip hands
            // it its owning cache. refreshView runs last so that it renders the final state.
            popItem.showWnd();
            popItem.setInfo(_worldPos, _value);
            popItem.setScale(_m_fWndScale);
            popItem.DisableShowTip(resListData.tipUICache);
            popItem.refreshView();
        }

        public void refreshWnd()
        {
            WCGSpecialHurtUICahceData curRecCacheData = null;
            // Walks every tip cache and refreshes each item currently in its used list.
            for (int i = 0; i < _m_ucSpecialHurtTipCacheList.Count; i++)
            {
                curRecCacheData = _m_ucSpecialHurtTipCacheList[i];
                if(null == curRecCacheData)
                {
                    continue;
                }

                if (null != curRecCacheData.tipUICache)
                {
                    for(int j = 0 ; j < curRecCacheData.tipUICache.usedItemList.Count; j ++)
                    {
                        curRecCacheData.tipUICache.usedItemList[j].refreshView();
                    }
                }
            }
        }

        //通过类型获得特殊伤害提示的资源管理的列表对象
        //1::根据传进来的伤害计算的类型进行资源的获取操作 
        private WCGSpecialHurtUICahceData _getResUICahceData(BRIDAVEXSpecialHurtTipType _tipType)
        {
            // A linear search that returns the first entry with the type, so a later entry with
            // the same type is never used.
            WCGSpecialHurtUICahceData itemData = null;
            for (int i = 0; i < _m_ucSpecialHurtTipCacheList.Count; i++)
            {
                itemData = _m_ucSpecialHurtTipCacheList[i];
                if (null == itemData)
                {
                    continue;
                }
                if (itemData.tipType == _tipType)
                {
                    return itemData;
                }
            }

            return null;
        }
    }
}
