using System;

namespace GarvaFen
{
    /// <summary>
    /// 需要加载资源的对象基类
    /// </summary>
    public abstract class _AALBasicLoadObj
    {
        private bool _m_bIsLoaded;
        private bool _m_bIsLoading;
        private Action _m_dLoadDoneDelegate;

        protected _AALBasicLoadObj()
        {
            _m_bIsLoaded = false;
            _m_bIsLoading = false;
            _m_dLoadDoneDelegate = null;
        }

        /// <summary>
        /// 是否已加载
        /// </summary>
        public bool isLoaded
        {
            get { return _m_bIsLoaded; }
        }

        /// <summary>
        /// 是否加载中
        /// </summary>
        public bool isLoading
        {
            get { return _m_bIsLoading; }
        }

        /// <summary>
        /// 加载对象，完成后调用回调
        /// </summary>
        public void load(Action _doneDelegate)
        {
            if (_m_bIsLoaded)
            {
                if (null != _doneDelegate)
                    _doneDelegate();
                return;
            }

            _m_dLoadDoneDelegate += _doneDelegate;
            // A second request during loading only waits for the first one.
            if (_m_bIsLoading)
                return;

            _m_bIsLoading = true;
            _loadObj();
        }

        /// <summary>
        /// 释放对象
        /// </summary>
        public void discard()
        {
            _discard();

            _m_bIsLoaded = false;
            _m_bIsLoading = false;
            _m_dLoadDoneDelegate = null;
        }

        /// <summary>
        /// 开始加载资源，完成后需调用_onLoadDone
        /// </summary>
        protected abstract void _loadObj();

        /// <summary>
        /// 加载成功后、回调之前的处理
        /// </summary>
        protected abstract void _onLoaded();

        /// <summary>
        /// 释放资源
        /// </summary>
        protected abstract void _discard();

        /// <summary>
        /// 资源加载结束
        /// </summary>
        protected void _onLoadDone(bool _isSuc)
        {
            // A result that arrives after discard belongs to a cancelled load.
            if (!_m_bIsLoading)
                return;

            _m_bIsLoading = false;
            _m_bIsLoaded = _isSuc;
            if (_isSuc)
                _onLoaded();

            // Waiting delegates are called on failure too, so step counters waiting on a list of
            // objects still finish.
            Action _t_delegate = _m_dLoadDoneDelegate;
            _m_dLoadDoneDelegate = null;
            if (null != _t_delegate)
                _t_delegate();
        }
    }
}
