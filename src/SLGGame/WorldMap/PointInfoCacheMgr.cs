/*
 * Creates one shared root object for point labels on first use. Unity's == null also holds for a
 * destroyed GameObject, so once the root is destroyed, the next access builds a new one.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 世界地图上各种点信息（野怪、资源点、王城）的标签共用的根节点，放在 GAME_WORLD_UI 层下；
    /// 根节点被销毁后再取时重新创建。
    /// </summary>
    public class PointInfoCacheMgr : Singleton<PointInfoCacheMgr>
    {
        private GameObject _m_gRootGo;

        public GameObject PrefabRootGo
        {
            get
            {
                if (_m_gRootGo == null)
                {
                    _m_gRootGo = new GameObject();
                    _m_gRootGo.name = "PointInfoCachePool_Root";
                    _m_gRootGo.transform.parent = Singleton<WCGGame>.instance.mainCamera.getLayerTransform(EALUIWndLayer.GAME_WORLD_UI);
                    // Position and scale are reset after parenting, so the root sits at the
                    // layer's origin at unit scale.
                    _m_gRootGo.transform.localPosition = Vector3.zero;
                    _m_gRootGo.transform.localScale = Vector3.one;
                }
                return _m_gRootGo;
            }
        }
    }
}
