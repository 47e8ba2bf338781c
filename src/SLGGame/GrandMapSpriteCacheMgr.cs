/*
 * Holds a single GrandMap2DSpriteCache of map sprite objects built from SLGGameCommonInfo's
 * template and lets callers take and return items through it. Calling `discard` empties the cache
 * and drops the instance, so the next `instance` access builds a fresh cache.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    public class GrandMapSpriteCacheMgr
    {
        private static GrandMapSpriteCacheMgr _g_instance = new GrandMapSpriteCacheMgr();
        private GrandMap2DSpriteCache _m_d2DSpriteCache;
        private GameObject _m_gRootGo;
        public GrandMapSpriteCacheMgr()
        {
            // The minimum and maximum are both one item per visible map cell, for example 10 by 8
            // gives 80.
            int _minCount = DmConstant.MapShowWidth * DmConstant.MapShowHeight;
            this._m_d2DSpriteCache = new GrandMap2DSpriteCache(_minCount, _minCount);
            this._m_d2DSpriteCache.init(SLGGameCommonInfo.instance.obj.mapSpriteGo);
        }
        public static GrandMapSpriteCacheMgr instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new GrandMapSpriteCacheMgr();
                }
                return _g_instance;
            }
        }
        public GameObject popItem()
        {
            return this._m_d2DSpriteCache.popItem();
        }
        public void pushBack2DCacheItem(GameObject _go)
        {
            this._m_d2DSpriteCache.pushBackCacheItem(_go);
        }
        public void discard()
        {
            this._m_d2DSpriteCache.discard();
            // With the field null, the getter creates a new manager, and its new cache registers
            // with the resource module again.
            _g_instance = null;
        }
    }
}
