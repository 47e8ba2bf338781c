/*
 * Base for asset bundle loaders: subclasses start loading in startLoad and report the bundle, or
 * null, through _onLoaded. _onLoaded registers a loaded bundle with ALResourceCore under the asset
 * path. It then calls every registered delegate with a success flag and the resulting object.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// AssetBundle加载处理基类，加载完成后把结果交给所有等待的回调
    /// </summary>
    public abstract class _AALBaseAssetBundleDealer
    {
        private ALResourceCore _m_rcResCore;
        private string _m_sAssetPath;
        private List<_assetDownloadedDelegate> _m_lDelegateList;

        protected _AALBaseAssetBundleDealer(ALResourceCore _resCore, string _assetPath)
        {
            _m_rcResCore = _resCore;
            _m_sAssetPath = _assetPath;
            _m_lDelegateList = new List<_assetDownloadedDelegate>();
        }

        /// <summary>
        /// 资源路径
        /// </summary>
        public string assetPath
        {
            get { return _m_sAssetPath; }
        }

        /// <summary>
        /// 登记加载完成回调
        /// </summary>
        public void regDelegate(_assetDownloadedDelegate _delegate)
        {
            if (null != _delegate)
                _m_lDelegateList.Add(_delegate);
        }

        /// <summary>
        /// 开始加载
        /// </summary>
        public abstract void startLoad();

        /// <summary>
        /// 加载结束，_assetBundle为空表示失败
        /// </summary>
        protected void _onLoaded(AssetBundle _assetBundle)
        {
            ALAssetBundleObj _t_assetObj = null == _assetBundle ? null : _m_rcResCore._addLoadedAssetBundle(_m_sAssetPath, _assetBundle);
            // The list is swapped out before the callbacks run, so a delegate registered during a
            // callback waits for a later _onLoaded instead of firing now.
            List<_assetDownloadedDelegate> _t_list = _m_lDelegateList;
            _m_lDelegateList = new List<_assetDownloadedDelegate>();
            for (int i = 0; i < _t_list.Count; i++)
                _t_list[i](null != _t_assetObj, _t_assetObj);
        }
    }
}
