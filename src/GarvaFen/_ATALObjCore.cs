/*
 * Keeps one _ATALLoadedObjInfo per pair of main and sub id and forwards loads and releases to it.
 * loadObj folds the two ids into one long key with ALCommon.mergeInt. On the first request for
 * that key it has the subclass create the info and caches it, then passes the callback to the
 * info's _load. reduceUseCount finds the same key and lowers that info's count.
 * _removeLoadedObjInfo drops the cache entry for an info handed back to it, so a later load for
 * the pair creates a new info.
 */
using System;
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 按主id与子id加载资源对象的核心管理器
    /// 同一资源只加载一次，使用者各自持有一个_ATALObjResObj
    /// </summary>
    /// <typeparam name="T">资源对象类型</typeparam>
    public abstract class _ATALObjCore<T> where T : UnityEngine.Object
    {
        /// <summary>
        /// 资源加载信息，键为ALCommon.mergeInt(主id, 子id)
        /// </summary>
        protected Dictionary<long, _ATALLoadedObjInfo<T>> _m_dLoadedObjInfoDic;

        protected _ATALObjCore()
        {
            _m_dLoadedObjInfoDic = new Dictionary<long, _ATALLoadedObjInfo<T>>();
        }

        /// <summary>
        /// 创建资源加载信息
        /// </summary>
        protected abstract _ATALLoadedObjInfo<T> _createLoadedObjInfo(int _mainId, int _subId);

        /// <summary>
        /// 加载资源对象，完成后回调，失败时回调参数为空
        /// </summary>
        public void loadObj(int _mainId, int _subId, Action<_ATALObjResObj<T>> _delegate)
        {
            long _t_key = ALCommon.mergeInt(_mainId, _subId);
            _ATALLoadedObjInfo<T> _t_info = null;
            // Only the first request for a pair builds an info; every later request for the same
            // pair, until removal, gets that cached instance.
            if (!_m_dLoadedObjInfoDic.TryGetValue(_t_key, out _t_info))
            {
                _t_info = _createLoadedObjInfo(_mainId, _subId);
                _m_dLoadedObjInfoDic.Add(_t_key, _t_info);
            }

            _t_info._load(_delegate);
        }

        /// <summary>
        /// A null index info gets the callback invoked at once with null, the same answer as a
        /// failed load, and nothing is cached.
        /// </summary>
        public void loadObj(ALBasicResIndexInfo _indexInfo, Action<_ATALObjResObj<T>> _delegate)
        {
            if (null == _indexInfo)
            {
                if (null != _delegate)
                    _delegate(null);
                return;
            }
            loadObj(_indexInfo.mainId, _indexInfo.subId, _delegate);
        }

        /// <summary>
        /// 减少资源的使用计数，计数为0时释放资源
        /// </summary>
        public void reduceUseCount(int _mainId, int _subId)
        {
            _ATALLoadedObjInfo<T> _t_info = null;
            // A pair with no cached info is ignored, so lowering the count of something never
            // loaded or already removed does nothing.
            if (_m_dLoadedObjInfoDic.TryGetValue(ALCommon.mergeInt(_mainId, _subId), out _t_info))
                _t_info._reduceUseCount();
        }

        public void reduceUseCount(ALBasicResIndexInfo _indexInfo)
        {
            if (null == _indexInfo)
                return;
            reduceUseCount(_indexInfo.mainId, _indexInfo.subId);
        }

        /// <summary>
        /// 资源释放后移除加载信息
        /// </summary>
        internal void _removeLoadedObjInfo(_ATALLoadedObjInfo<T> _info)
        {
            long _t_key = ALCommon.mergeInt(_info.mainId, _info.subId);
            _ATALLoadedObjInfo<T> _t_info = null;
            // The entry is removed only if it is this same info object, so an older info for a
            // pair that has since been loaded again cannot evict the newer one.
            if (_m_dLoadedObjInfoDic.TryGetValue(_t_key, out _t_info) && _t_info == _info)
                _m_dLoadedObjInfoDic.Remove(_t_key);
        }
    }
}
