/*
 * Pools world map grid windows: each item clones a GUIMonoWorldMapGrid under the GridRootGo of the
 * WorldMapGridCacheMgr singleton and wraps it in a GUIWndWorldMapGrid. The cache registers with
 * SLGGameResModule on construction. That module's discard reaches the base discard through the
 * explicit interface member.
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
    public class WorldMapGridUICache:_AALUICacheController<GUIWndWorldMapGrid, GUIMonoWorldMapGrid>, SLGResCacheInterface
    {
        Transform _m_tParentTrans = null;
        public WorldMapGridUICache(int _minCount, int _maxCount):base(_minCount, _maxCount)
        {
            // The parent is captured once here, so GridRootGo must be reachable before this cache
            // is created.
            _m_tParentTrans = Singleton<WorldMapGridCacheMgr>.instance.GridRootGo.transform;
            SLGGameResModule.instance.AddResCache(this);
        }

        protected override GUIWndWorldMapGrid _createItem(GUIMonoWorldMapGrid _template)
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

            // Local position and scale are reset because SetParent keeps world placement by
            // default.
            instance.transform.SetParent(_m_tParentTrans);
            instance.transform.localPosition = Vector3.zero;
            instance.transform.localScale = Vector3.one;
            
            var result = new GUIWndWorldMapGrid(instance);
            if (null == result)
            {
                ALCommon.releaseGameObj(instance);
                return null;
            }
            return result;
        }

        protected override string _warningTxt
        {
            get { return "WorldMapGridInfoUICache"; }
        }

        protected override void _discardItem(GUIWndWorldMapGrid _item)
        {
            if (null != _item)
            {
                _item.discard();
            }
        }

        protected override void _onInit(GUIMonoWorldMapGrid _template)
        {

        }

        /// <summary>
        /// Hiding leaves the grid window alive; only _discardItem releases it, by calling discard.
        /// </summary>
        protected override void _resetItem(GUIWndWorldMapGrid _item)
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
