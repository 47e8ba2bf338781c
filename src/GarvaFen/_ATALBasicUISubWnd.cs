using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 子界面逻辑对象基类
    /// 界面对象由父界面提供，构造完成后初始化
    /// </summary>
    /// <typeparam name="T">界面对象脚本类型</typeparam>
    public abstract class _ATALBasicUISubWnd<T> : _AALUGUIBasicWnd where T : _AALBasicUIWndMono
    {
        private T _m_wnd;

        protected _ATALBasicUISubWnd(T _wnd)
        {
            _m_wnd = _wnd;
            _setShowState(null != _m_wnd && _m_wnd.gameObject.activeSelf);
            // The object comes from the parent's prefab, so loading finishes at once. Made while a
            // window initialises, it waits for that init to end (its constructor has run by then)
            // or for its first use; made elsewhere, its maker uses it at once.
            if (!_waitParentInit())
                load(null);
        }

        /// <summary>
        /// 界面对象
        /// </summary>
        public T wnd
        {
            get
            {
                _initOnUse();
                return _m_wnd;
            }
        }

        public override GameObject getGameObj()
        {
            _initOnUse();
            if (null == _m_wnd)
                return null;
            return _m_wnd.gameObject;
        }

        /// <summary>
        /// 显示界面
        /// </summary>
        public virtual void showWnd()
        {
            _showWndObj();
        }

        protected override void _loadObj()
        {
            _onLoadDone(true);
        }

        protected override void _onLoaded()
        {
            _initWnd();
        }

        protected override void _discard()
        {
            base._discard();
            // The object belongs to the parent's prefab and is destroyed with it.
            _m_wnd = null;
        }
    }
}
