/*
 * Pools the point-info windows for player cities: each item is a cloned GUIMonoPlayerCityPointInfo
 * wrapped in a GUIWndPlayerCityPointInfo. Every clone is parented under a root object that this
 * class creates itself, under the main camera's GAME_WORLD_UI layer. The constructor registers the
 * cache with SLGGameResModule, and that module's discard call reaches the base discard through the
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
    public class PlayerCityPointInfoUICache:_AALUICacheController<GUIWndPlayerCityPointInfo, GUIMonoPlayerCityPointInfo>, SLGResCacheInterface
    {
        Transform _m_tParentTrans = null;
        GameObject _m_gRootGo;

        public PlayerCityPointInfoUICache(int _minCount, int _maxCount):base(_minCount, _maxCount)
        {
            // Reading the property here creates the root before any item is made, so later clones
            // get it as their parent.
            _m_tParentTrans = PlayerPrefabRootGo.transform;
            SLGGameResModule.instance.AddResCache(this);
        }

        public GameObject PlayerPrefabRootGo
        {
            get
            {
                // Unity's overloaded == also treats a destroyed GameObject as null, so a destroyed
                // root is rebuilt on the next read. The transform cached in the constructor is not
                // updated when that happens.
                if (_m_gRootGo == null)
                {
                    _m_gRootGo = new GameObject();
                    _m_gRootGo.name = "PointInfoPool_Root";

                    _m_gRootGo.transform.parent = Singleton<WCGGame>.instance.mainCamera.getLayerTransform(EALUIWndLayer.GAME_WORLD_UI);
                    _m_gRootGo.transform.localPosition = Vector3.zero;
                    _m_gRootGo.transform.localScale = Vector3.one;
                }

                return _m_gRootGo;
            }
        }
        protected override GUIWndPlayerCityPointInfo _createItem(GUIMonoPlayerCityPointInfo _template)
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
            // put the clone at the root's origin at unit size.
            instance.transform.SetParent(_m_tParentTrans);
            instance.transform.localPosition = Vector3.zero;
            instance.transform.localScale = Vector3.one;
            
            var result = new GUIWndPlayerCityPointInfo(instance);
            if (null == result)
            {
                ALCommon.releaseGameObj(instance);
                return null;
            }
            return result;
        }

        protected override string _warningTxt
        {
            get { return "PlayerCityPointInfoUICache"; }
        }

        protected override void _discardItem(GUIWndPlayerCityPointInfo _item)
        {
            if (null != _item)
            {
                _item.discard();
            }
        }

        protected override void _onInit(GUIMonoPlayerCityPointInfo _template)
        {

        }

        /// <summary>
        /// Resetting only hides the window; it is destroyed only through _discardItem, which calls
        /// discard.
        /// </summary>
        protected override void _resetItem(GUIWndPlayerCityPointInfo _item)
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
