/*
 * Pools world-city point info windows: each item clones a GUIMonoWorldCityPointInfo and wraps it
 * in a GUIWndWorldCityPointInfo. Every clone is parented under the PrefabRootGo of the
 * PointInfoCacheMgr singleton, which is shared with ResourcePointInfoUICache. The constructor
 * registers the cache with SLGGameResModule, and that module's discard reaches the base discard
 * through the explicit interface member.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
using GarvaFen;
using SLGGame;

namespace SLGGame
{
    public class WorldCityPointInfoUICache:_AALUICacheController<GUIWndWorldCityPointInfo, GUIMonoWorldCityPointInfo>, SLGResCacheInterface
    {
        Transform _m_tParentTrans = null;
        public WorldCityPointInfoUICache(int _minCount, int _maxCount):base(_minCount, _maxCount)
        {
            // The parent is read once here, so the singleton's PrefabRootGo must be reachable when
            // this cache is built.
            _m_tParentTrans = Singleton<PointInfoCacheMgr>.instance.PrefabRootGo.transform;
            SLGGameResModule.instance.AddResCache(this);
        }

        protected override GUIWndWorldCityPointInfo _createItem(GUIMonoWorldCityPointInfo _template)
        {
            if (null == _template)
            {
                return null;
            }

            var instance = UnityEngine.Object.Instantiate(_template);
            if (null == instance)
            {
                return null;
            }

            // SetParent keeps world placement by default, so local position and scale are reset to
            // sit the clone at the root's origin.
            instance.transform.SetParent(_m_tParentTrans);
            instance.transform.localPosition = Vector3.zero;
            instance.transform.localScale = Vector3.one;
            
            var result = new GUIWndWorldCityPointInfo(instance);
            if (null == result)
            {
                ALCommon.releaseGameObj(instance);
                return null;
            }
            return result;
        }

        protected override string _warningTxt
        {
            get { return "WorldCityPointInfoUICache"; }
        }

        protected override void _discardItem(GUIWndWorldCityPointInfo _item)
        {
            if (null != _item)
            {
                _item.discard();
            }
        }

        protected override void _onInit(GUIMonoWorldCityPointInfo _template)
        {

        }

        /// <summary>
        /// Resetting only hides the window; it is destroyed only when _discardItem calls discard.
        /// </summary>
        protected override void _resetItem(GUIWndWorldCityPointInfo _item)
        {
            if (null != _item)
            {
                _item.hideWnd();
            }
        }

        void SLGResCacheInterface.discard()
        {
            discard();
        }
    }
}
