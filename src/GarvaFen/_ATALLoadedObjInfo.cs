/*
 * Shared load record for one resource object, keyed by main and sub ids. _load answers each caller
 * with a new resource object from _createResObj. It loads the asset on the first request and
 * queues later callers until the asset arrives. The use count, changed through _addUseCount and
 * _reduceUseCount, decides when the asset is released. After a failed load or a release the record
 * removes itself from the object core.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 一个资源对象的加载信息
    /// 从资源管理器加载对象，记录使用计数，计数为0时释放
    /// </summary>
    /// <typeparam name="T">资源对象类型</typeparam>
    public abstract class _ATALLoadedObjInfo<T> where T : UnityEngine.Object
    {
        private int _m_iMainId;
        private int _m_iSubId;
        private T _m_oObj;
        private bool _m_bIsLoaded;
        private bool _m_bIsLoading;
        /// <summary>
        /// Number of current users. It never goes below zero, and reaching zero releases the asset.
        /// </summary>
        private int _m_iUseCount;
        /// <summary>
        /// Callers waiting for the load in progress. The list is replaced by a new one when the
        /// load finishes.
        /// </summary>
        private List<Action<_ATALObjResObj<T>>> _m_lWaitingDelegateList;

        protected _ATALLoadedObjInfo(ALBasicResIndexInfo _indexInfo)
            : this(_indexInfo.mainId, _indexInfo.subId)
        {
        }

        protected _ATALLoadedObjInfo(int _mainId, int _subId)
        {
            _m_iMainId = _mainId;
            _m_iSubId = _subId;
            _m_oObj = null;
            _m_bIsLoaded = false;
            _m_bIsLoading = false;
            _m_iUseCount = 0;
            _m_lWaitingDelegateList = new List<Action<_ATALObjResObj<T>>>();
        }

        public int mainId { get { return _m_iMainId; } }
        public int subId { get { return _m_iSubId; } }

        /// <summary>
        /// 加载的资源对象
        /// </summary>
        public T obj { get { return _m_oObj; } }

        #region 子类实现
        protected abstract string _getAssetPath(int _mainId, int _subId);
        protected abstract string _getObjName(int _mainId, int _subId);
        protected abstract ALResourceCore _getALResourceCore();
        protected abstract _ATALObjCore<T> _getObjCore();
        protected abstract _ATALObjResObj<T> _createResObj();
        /// <summary>
        /// 为使用者创建对象
        /// </summary>
        public abstract T _cloneObj();
        /// <summary>
        /// 释放_cloneObj创建的对象
        /// </summary>
        public abstract void _releaseCloneObj(T _obj);
        /// <summary>
        /// 资源对象加载后的初始化
        /// </summary>
        protected abstract void _onInitObj(T _obj);
        /// <summary>
        /// 资源释放时调用
        /// </summary>
        protected abstract void _onDiscard();
        #endregion

        internal void _load(Action<_ATALObjResObj<T>> _delegate)
        {
            if (_m_bIsLoaded)
            {
                _dealDelegate(_delegate);
                return;
            }

            // Only the first request starts a load; later requests made while it runs just join
            // the waiting list.
            _m_lWaitingDelegateList.Add(_delegate);
            if (_m_bIsLoading)
                return;

            _m_bIsLoading = true;
            string _t_objName = _getObjName(_m_iMainId, _m_iSubId);
            _getALResourceCore().loadAsset(_getAssetPath(_m_iMainId, _m_iSubId), _t_objName, (_isSuc, _assetObj) =>
            {
                // The loading flag is cleared first. A failed load leaves _m_oObj null, which
                // selects the failure path below.
                _m_bIsLoading = false;
                if (_isSuc && null != _assetObj)
                    _m_oObj = _assetObj.load<T>(_t_objName);

                // The waiting list is swapped out before any callback runs, so requests made from
                // a callback do not change the list being walked.
                List<Action<_ATALObjResObj<T>>> _t_delegateList = _m_lWaitingDelegateList;
                _m_lWaitingDelegateList = new List<Action<_ATALObjResObj<T>>>();

                if (null == _m_oObj)
                {
                    Debug.LogErrorFormat("资源对象加载失败: {0} {1}", _m_iMainId, _m_iSubId);
                    // A failed entry is dropped, so the next request tries to load it again.
                    _getObjCore()._removeLoadedObjInfo(this);
                    for (int i = 0; i < _t_delegateList.Count; i++)
                    {
                        // Each waiter gets null instead of a resource object, and null entries are
                        // skipped.
                        if (null != _t_delegateList[i])
                            _t_delegateList[i](null);
                    }
                    return;
                }

                // The record is marked loaded and initialized before the waiters run. Every waiter
                // therefore receives an initialized object, and requests made inside their
                // callbacks are served at once.
                _m_bIsLoaded = true;
                _onInitObj(_m_oObj);
                for (int i = 0; i < _t_delegateList.Count; i++)
                    _dealDelegate(_t_delegateList[i]);
            });
        }

        private void _dealDelegate(Action<_ATALObjResObj<T>> _delegate)
        {
            // The resource object counts itself as one use when it is built.
            _ATALObjResObj<T> _t_resObj = _createResObj();
            if (null != _delegate)
                _delegate(_t_resObj);
        }

        /// <summary>
        /// 增加使用计数
        /// </summary>
        internal void _addUseCount()
        {
            _m_iUseCount++;
        }

        /// <summary>
        /// 减少使用计数，为0时释放
        /// </summary>
        internal void _reduceUseCount()
        {
            // Reductions made when the count is already zero are ignored.
            if (_m_iUseCount <= 0)
                return;

            _m_iUseCount--;
            // For example, with two users the first reduction leaves 1 and keeps the asset; the
            // second reaches 0 and releases it.
            if (_m_iUseCount > 0)
                return;

            // The subclass hook runs while the object is still held. Then the record forgets the
            // object and leaves the core, so a later _load on it would load the asset again.
            _onDiscard();
            _m_oObj = null;
            _m_bIsLoaded = false;
            _getObjCore()._removeLoadedObjInfo(this);
        }
    }
}
