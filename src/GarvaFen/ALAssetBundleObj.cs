/*
 * Wraps one loaded AssetBundle for an ALResourceCore. Objects are read out of the bundle by name,
 * and discard unloads the bundle and tells the core to drop its record of this object. The bundle
 * reference is cleared on discard, so later loads return null and a second discard does nothing.
 * Once a bundle is marked static, discard ignores it, because nothing here clears the flag.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 已加载的AssetBundle对象
    /// </summary>
    public class ALAssetBundleObj
    {
        private ALResourceCore _m_rcResCore;
        private string _m_sAssetPath;
        private AssetBundle _m_abAssetBundle;
        //常驻的AssetBundle不会被释放
        private bool _m_bIsStatic;

        /// <summary>
        /// Every object starts as non-static, and only the same assembly or subclasses can create
        /// one.
        /// </summary>
        protected internal ALAssetBundleObj(ALResourceCore _resCore, string _assetPath, AssetBundle _assetBundle)
        {
            _m_rcResCore = _resCore;
            _m_sAssetPath = _assetPath;
            _m_abAssetBundle = _assetBundle;
            _m_bIsStatic = false;
        }

        /// <summary>
        /// 资源路径
        /// </summary>
        public string assetPath
        {
            get { return _m_sAssetPath; }
        }

        public AssetBundle assetBundle
        {
            get { return _m_abAssetBundle; }
        }

        /// <summary>
        /// 加载资源中的对象
        /// </summary>
        public Object load(string _objName)
        {
            if (null == _m_abAssetBundle)
                return null;
            return _m_abAssetBundle.LoadAsset(_objName);
        }

        /// <summary>
        /// 按类型加载资源中的对象
        /// </summary>
        public T load<T>(string _objName) where T : Object
        {
            if (null == _m_abAssetBundle)
                return null;
            // LoadAsset<T> returns null when no object with this name and type is in the bundle.
            return _m_abAssetBundle.LoadAsset<T>(_objName);
        }

        /// <summary>
        /// 设置为常驻资源，discard不再释放
        /// </summary>
        public void staticAssetBundle()
        {
            _m_bIsStatic = true;
        }

        /// <summary>
        /// 释放资源，已加载的对象保留
        /// </summary>
        public void discard()
        {
            if (_m_bIsStatic || null == _m_abAssetBundle)
                return;

            // Unload(false) frees the bundle itself, but objects already loaded from it stay
            // alive.
            _m_abAssetBundle.Unload(false);
            _m_abAssetBundle = null;
            // The core is told only after the reference is cleared, so the object it removes is
            // already empty.
            _m_rcResCore._removeLoadedAssetBundle(this);
        }
    }
}
