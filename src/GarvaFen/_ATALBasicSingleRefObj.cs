/*
 * Loads one asset object by resource path and name and keeps it for later reads. init queues the
 * callers' done callbacks and starts only one load at a time. The result goes to _onObjLoaded,
 * which ends in _onSuc (callbacks run and are cleared) or _onFail (error logged, callbacks
 * dropped). Once the object is held, init calls back at once.
 */
using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 单个资源对象的参考数据基类
    /// 从_resPath的资源中加载名为_objName的对象
    /// </summary>
    /// <typeparam name="T">资源对象类型</typeparam>
    public abstract class _ATALBasicSingleRefObj<T> where T : UnityEngine.Object
    {
        /// <summary>
        /// 加载的资源对象
        /// </summary>
        protected T _m_tObj;

        private bool _m_bIsLoading;
        private Action _m_dDoneDelegate;

        protected _ATALBasicSingleRefObj()
        {
            _m_tObj = null;
            _m_bIsLoading = false;
            _m_dDoneDelegate = null;
        }

        public T obj
        {
            get { return _m_tObj; }
        }

        protected abstract string _objName { get; }
        protected abstract string _resPath { get; }
        protected abstract ALResourceCore _resCore { get; }

        /// <summary>
        /// 加载资源对象，成功后调用回调；已加载时直接回调
        /// </summary>
        public void init(Action _doneDelegate)
        {
            if (null != _m_tObj)
            {
                if (null != _doneDelegate)
                    _doneDelegate();
                return;
            }

            // Callers arriving while a load is in progress are combined into one delegate and wait
            // for the same load.
            _m_dDoneDelegate += _doneDelegate;
            if (_m_bIsLoading)
                return;

            _m_bIsLoading = true;
            _resCore.loadAsset(_resPath, _objName, _onObjLoaded, null);
        }

        /// <summary>
        /// 资源加载完成，成功时调用_onSuc，失败时调用_onFail
        /// </summary>
        protected virtual void _onObjLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            // Failure covers an unsuccessful load, a missing asset object, and an asset that has
            // no object of type T with this name.
            if (!_isSuc || null == _assetObj)
            {
                _onFail();
                return;
            }

            _m_tObj = _assetObj.load<T>(_objName);
            if (null == _m_tObj)
            {
                _onFail();
                return;
            }

            _onSuc();
        }

        /// <summary>
        /// 加载成功，调用等待的回调
        /// </summary>
        protected void _onSuc()
        {
            _m_bIsLoading = false;
            // The delegate is detached before it runs, so an init called from a callback finds the
            // object loaded and is answered directly.
            Action _t_delegate = _m_dDoneDelegate;
            _m_dDoneDelegate = null;
            if (null != _t_delegate)
                _t_delegate();
        }

        /// <summary>
        /// 加载失败，回调被丢弃，可重新init
        /// </summary>
        protected void _onFail()
        {
            Debug.LogErrorFormat("参考数据加载失败: {0} {1}", _resPath, _objName);
            _m_bIsLoading = false;
            // Waiting callbacks never fire after a failure. _m_tObj stays null, so the next init
            // starts a new load.
            _m_dDoneDelegate = null;
        }
    }
}
