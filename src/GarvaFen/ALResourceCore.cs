/*
 * Loads AssetBundles synchronously and caches one per asset path. loadAssetBundle looks in the
 * cache first; otherwise it resolves the file in the patch folder or the streaming assets folder,
 * loads it and records it. It then reports progress and the result to the callbacks before
 * returning. Bundle objects are added and removed through the two internal methods, which keep a
 * single entry per path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 标准资源管理器
    /// 按资源路径加载并缓存AssetBundle，资源先从本地补丁目录查找，再从包内资源目录查找
    /// </summary>
    public class ALResourceCore
    {
        //已加载的AssetBundle
        private Dictionary<string, ALAssetBundleObj> _m_dLoadedAssetBundleDic;

        /// <summary>
        /// 本地补丁信息，为空时只从包内资源目录加载
        /// </summary>
        public ALLocalPatchInfo _patchInfo;

        protected ALResourceCore()
        {
            _m_dLoadedAssetBundleDic = new Dictionary<string, ALAssetBundleObj>();
            _patchInfo = null;
        }

        /// <summary>
        /// 加载资源所在的AssetBundle，_objName为其中需要的对象
        /// </summary>
        public void loadAsset(string _assetPath, string _objName, _assetDownloadedDelegate _delegate, Action<float> _processDelegate = null)
        {
            loadAssetBundle(_assetPath, _delegate, _processDelegate);
        }

        /// <summary>
        /// 加载AssetBundle，完成后调用回调
        /// </summary>
        public void loadAssetBundle(string _assetPath, _assetDownloadedDelegate _delegate, Action<float> _processDelegate = null)
        {
            // A cached bundle is reused without touching the disk.
            ALAssetBundleObj _t_assetObj = GetLoadedAssetBundle(_assetPath);
            if (null == _t_assetObj)
            {
                string _t_fullPath = _getAssetBundleFullPath(_assetPath);
                AssetBundle _t_assetBundle = AssetBundle.LoadFromFile(_t_fullPath);
                if (null != _t_assetBundle)
                    _t_assetObj = _addLoadedAssetBundle(_assetPath, _t_assetBundle);
                else
                {
                    Debug.LogErrorFormat("资源加载失败: {0}", _t_fullPath);
                }
            }

            // Progress is reported once as 1 whatever the outcome. The done callback then gets
            // false and null when the bundle could not be loaded.
            if (null != _processDelegate)
                _processDelegate(1f);

            if (null != _delegate)
                _delegate(null != _t_assetObj, _t_assetObj);
        }

        /// <summary>
        /// 获取已加载的AssetBundle，未加载时为空
        /// </summary>
        public ALAssetBundleObj GetLoadedAssetBundle(string _assetPath)
        {
            // A null path returns null here, because Dictionary would throw on a null key.
            if (null == _assetPath)
                return null;

            ALAssetBundleObj _t_assetObj = null;
            _m_dLoadedAssetBundleDic.TryGetValue(_assetPath, out _t_assetObj);
            return _t_assetObj;
        }

        /// <summary>
        /// 资源的完整路径：补丁目录中有该资源时使用补丁，否则使用包内资源目录
        /// </summary>
        protected virtual string _getAssetBundleFullPath(string _assetPath)
        {
            // Example: asset ui/main first checks persistentDataPath/patchPath/ui/main and falls
            // back to streamingAssetsPath/ui/main. With no patch info only the second path is
            // used.
            if (null != _patchInfo)
            {
                string _t_patchFile = Path.Combine(_patchInfo.patchLocalFullPath, _assetPath);
                if (File.Exists(_t_patchFile))
                    return _t_patchFile;
            }
            return Path.Combine(Application.streamingAssetsPath, _assetPath);
        }

        /// <summary>
        /// 记录一个已加载的AssetBundle，同路径已加载时使用已有的
        /// </summary>
        internal ALAssetBundleObj _addLoadedAssetBundle(string _assetPath, AssetBundle _assetBundle)
        {
            ALAssetBundleObj _t_assetObj = GetLoadedAssetBundle(_assetPath);
            if (null != _t_assetObj)
            {
                // A second bundle for a path already recorded is unloaded with Unload(false), and
                // the recorded one is returned, so each path maps to one bundle.
                _assetBundle.Unload(false);
                return _t_assetObj;
            }

            _t_assetObj = new ALAssetBundleObj(this, _assetPath, _assetBundle);
            _m_dLoadedAssetBundleDic[_assetPath] = _t_assetObj;
            return _t_assetObj;
        }

        internal void _removeLoadedAssetBundle(ALAssetBundleObj _assetObj)
        {
            ALAssetBundleObj _t_assetObj = null;
            // The entry is removed only if it still refers to this very object, so an old bundle
            // object cannot evict a newer one under the same path.
            if (_m_dLoadedAssetBundleDic.TryGetValue(_assetObj.assetPath, out _t_assetObj) && _t_assetObj == _assetObj)
                _m_dLoadedAssetBundleDic.Remove(_assetObj.assetPath);
        }
    }
}
