/*
 * Represents one holder's claim on a shared loaded resource. The constructor raises the info's use
 * count, and createObj asks the info for a clone once and caches it. discard hands the clone back
 * through _releaseCloneObj and lowers the count. _m_bInit and _m_bDiscarded make repeated
 * createObj and discard calls do no more than the first.
 */
namespace GarvaFen
{
    /// <summary>
    /// 资源使用对象，持有资源的一次使用
    /// 通过createObj创建实际使用的对象，discard时释放对象并减少资源使用计数
    /// </summary>
    /// <typeparam name="T">资源对象类型</typeparam>
    public abstract class _ATALObjResObj<T> : _IALResObj where T : UnityEngine.Object
    {
        private _ATALLoadedObjInfo<T> _m_loLoadedInfo;
        private T _m_oObj;
        private bool _m_bDiscarded;
        /// <summary>
        /// 是否已创建对象
        /// </summary>
        protected bool _m_bInit;

        protected _ATALObjResObj(_ATALLoadedObjInfo<T> _loadedInfo)
        {
            _m_loLoadedInfo = _loadedInfo;
            _m_oObj = null;
            _m_bDiscarded = false;
            _m_bInit = false;
            // A null info is accepted; mainId and subId then read 0, and createObj returns null
            // without cloning.
            if (null != _m_loLoadedInfo)
                _m_loLoadedInfo._addUseCount();
        }

        /// <summary>
        /// 资源加载信息
        /// </summary>
        public _ATALLoadedObjInfo<T> loadedInfo
        {
            get { return _m_loLoadedInfo; }
        }

        public int mainId
        {
            get { return null == _m_loLoadedInfo ? 0 : _m_loLoadedInfo.mainId; }
        }

        public int subId
        {
            get { return null == _m_loLoadedInfo ? 0 : _m_loLoadedInfo.subId; }
        }

        /// <summary>
        /// createObj创建的对象
        /// </summary>
        public T obj
        {
            get { return _m_oObj; }
        }

        /// <summary>
        /// 复制一个使用同一资源的使用对象
        /// </summary>
        public abstract _ATALObjResObj<T> cloneResObj();

        /// <summary>
        /// 创建实际使用的对象，已创建时返回已有对象
        /// _regToContainer为真时登记到容器，容器释放时一并释放
        /// </summary>
        public T createObj(_AALResObjContainer _container, bool _regToContainer)
        {
            // Repeated calls return the cached clone and register with the container only on the
            // first call; after discard obj is null, so null comes back and no new clone is made.
            if (_m_bInit || _m_bDiscarded || null == _m_loLoadedInfo)
                return _m_oObj;

            _m_oObj = _m_loLoadedInfo._cloneObj();
            _m_bInit = true;
            if (_regToContainer && null != _container)
                _container._regResObj(this);
            return _m_oObj;
        }

        /// <summary>
        /// 释放对象并减少资源使用计数
        /// </summary>
        public void discard()
        {
            if (_m_bDiscarded)
                return;

            _m_bDiscarded = true;
            if (_m_bInit && null != _m_oObj)
                _m_loLoadedInfo._releaseCloneObj(_m_oObj);
            _m_oObj = null;
            _m_bInit = false;
            // _m_bDiscarded is set before this point, so each instance lowers the count once,
            // matching the single increase in its constructor.
            if (null != _m_loLoadedInfo)
                _m_loLoadedInfo._reduceUseCount();
        }
    }
}
