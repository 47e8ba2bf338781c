/*
 * Keeps one shared pool of world-map city grid UI objects under a single root GameObject. The
 * constructor finds or creates that root. InitCache must run before popItem, pushBack2DCacheItem
 * or discard, since each uses the pool it creates, and discard releases the pool and the template
 * clone.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class WorldMapGridCacheMgr : Singleton<WorldMapGridCacheMgr>
    {
        private WorldMapGridUICache _m_dGridCache;

        private GameObject _m_gRootGo;

        public GameObject GridRootGo
        {
            get
            {
                return _m_gRootGo;
            }
        }

        public WorldMapGridCacheMgr()
        {
            // Reuses an existing root found by name. A new one is parented to the no-op world UI
            // layer with zero position and unit scale, and placed first among its siblings.
            _m_gRootGo = GameObject.Find("WorldMapGridPool_Root");
            if (null == _m_gRootGo)
            {
                _m_gRootGo = new GameObject();
                _m_gRootGo.name = "WorldMapGridPool_Root";
                _m_gRootGo.transform.parent = WCGGame.instance.mainCamera.getLayerTransform(EALUIWndLayer.GAME_WORLD_UI_NOOP);
                _m_gRootGo.transform.localPosition = Vector3.zero;
                _m_gRootGo.transform.localScale = Vector3.one;
                _m_gRootGo.transform.SetAsFirstSibling();
            }           
        }

        private GUIMonoWorldMapGrid tempWorldMapGrid;

        #region Init

        public void InitCache(GUIMonoWorldMapGrid _template)
        {
            // Runs only once per template clone: later calls are ignored until discard clears
            // tempWorldMapGrid.
            if (null != _template && null == tempWorldMapGrid)
            {
                tempWorldMapGrid = GameObject.Instantiate(_template);
                _m_dGridCache = new WorldMapGridUICache(9, 50);
                _m_dGridCache.init(tempWorldMapGrid);
            }
        }        
        #endregion

        public GUIWndWorldMapGrid popItem()
        {
            // Logs and returns null when the pool was never set up or was discarded.
            if (null == _m_dGridCache)
            {
                Debug.LogError("_m_dGridCache 城池地块缓存池 为空");
                return null;
            }
            GUIWndWorldMapGrid grid = _m_dGridCache.popItem();
            return grid;
        }

        public void pushBack2DCacheItem(GUIWndWorldMapGrid _grid)
        {
            _m_dGridCache.pushBackCacheItem(_grid);
        }

        public void discard()
        {
            _m_dGridCache.discard();
            _m_dGridCache = null;
            if (null != tempWorldMapGrid && null != tempWorldMapGrid.gameObject)
            {
                GameObject.Destroy(tempWorldMapGrid.gameObject);
            }
            tempWorldMapGrid = null;
        }
    }
}
