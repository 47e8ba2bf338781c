/*
 * Base for UGUI window logic: it tracks the shown state, hides and resets windows, and keeps two
 * static lists. One holds windows that close when a click lands outside their allowed objects.
 * _dealUIClick, given each clicked object, hides those windows or deactivates their chosen close
 * object. The other list collects child windows constructed while a window runs _initWnd. Those
 * children call _waitParentInit and are loaded through _initOnUse after the parent's
 * _onWndInitDone returns, or earlier if used first. Discard hides the window, unregisters it and
 * calls _onDiscard.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// UGUI界面逻辑对象基类
    /// 界面的显示、隐藏、重置与释放，以及子类处理的_on...回调
    /// </summary>
    public abstract class _AALUGUIBasicWnd : _AALBasicLoadObj
    {
        //点击界面外关闭的界面
        private static List<_AALUGUIBasicWnd> _g_lRaycasterWndList = new List<_AALUGUIBasicWnd>();
        //正在初始化的界面中构造的子界面，该初始化完成后初始化；不在界面初始化中时为空
        private static List<_AALUGUIBasicWnd> _g_lInitWaitWndList = null;

        private bool _m_bIsShow;
        //点击时不关闭的对象
        private List<GameObject> _m_lNoCloseGoList;
        //点击其它位置时关闭的对象，为空时隐藏界面
        private GameObject _m_goCloseGo;
        //构造完成后等待初始化
        private bool _m_bWaitInit;

        protected _AALUGUIBasicWnd()
        {
            _m_bIsShow = false;
            _m_lNoCloseGoList = new List<GameObject>();
            _m_goCloseGo = null;
        }

        /// <summary>
        /// 界面是否显示中
        /// </summary>
        public bool isShow
        {
            get { return _m_bIsShow; }
        }

        /// <summary>
        /// 界面对象
        /// </summary>
        public abstract GameObject getGameObj();

        /// <summary>
        /// 隐藏界面
        /// </summary>
        public virtual void hideWnd()
        {
            if (!_m_bIsShow)
                return;

            // The flag is cleared before the callback, so a hideWnd called from inside _onHideWnd
            // returns at once.
            _m_bIsShow = false;
            //隐藏回调在对象隐藏前调用，回调中设置的开关仍由其组处理
            _onHideWnd();

            // The callback runs even when there is no object to deactivate.
            GameObject _t_go = getGameObj();
            if (null != _t_go)
                _t_go.SetActive(false);
        }

        /// <summary>
        /// 隐藏界面；_isForce时界面状态为未显示也隐藏界面对象并调用隐藏回调
        /// (格子等子界面的对象可能在状态之外被激活)
        /// </summary>
        public void hideWnd(bool _isForce)
        {
            // Forcing sets the flag so that the early return in hideWnd is skipped. The callback
            // and the deactivation then run even if the window was recorded as hidden.
            if (_isForce)
                _m_bIsShow = true;
            hideWnd();
        }

        /// <summary>
        /// 重置界面，用于下次显示
        /// </summary>
        public void resetWnd()
        {
            // A window still waiting for its parent's initialization is loaded before _onReset
            // runs.
            _initOnUse();
            _onReset();
        }

        /// <summary>
        /// 设置点击界面外关闭，点击_noCloseGo及其子对象时不关闭
        /// </summary>
        public void SetSLGGraphicRaycaster(GameObject _noCloseGo, GameObject _closeGo = null)
        {
            List<GameObject> _t_list = new List<GameObject>();
            // A null object gives an empty list, so any click closes the window.
            if (null != _noCloseGo)
                _t_list.Add(_noCloseGo);
            SetSLGGraphicRaycaster(_t_list, _closeGo);
        }

        /// <summary>
        /// 设置点击界面外关闭，点击列表中的对象及其子对象时不关闭
        /// </summary>
        public void SetSLGGraphicRaycaster(List<GameObject> _noCloseGoList, GameObject _closeGo = null)
        {
            // The objects are copied, so later changes to the caller's list do not affect this
            // window. A second registration replaces the earlier settings without adding the
            // window twice.
            _m_lNoCloseGoList.Clear();
            if (null != _noCloseGoList)
                _m_lNoCloseGoList.AddRange(_noCloseGoList);
            _m_goCloseGo = _closeGo;

            if (!_g_lRaycasterWndList.Contains(this))
                _g_lRaycasterWndList.Add(this);
        }

        /// <summary>
        /// 取消点击界面外关闭
        /// </summary>
        public void DelSLGGraphicRaycaster()
        {
            _g_lRaycasterWndList.Remove(this);
            _m_lNoCloseGoList.Clear();
            _m_goCloseGo = null;
        }

        /// <summary>
        /// 处理一次界面点击，_clickGo为点中的对象，可为空
        /// </summary>
        public static void _dealUIClick(GameObject _clickGo)
        {
            if (_g_lRaycasterWndList.Count <= 0)
                return;

            // A copy is walked because hiding a window and DelSLGGraphicRaycaster both change the
            // static list during the loop.
            List<_AALUGUIBasicWnd> _t_list = new List<_AALUGUIBasicWnd>(_g_lRaycasterWndList);
            for (int i = 0; i < _t_list.Count; i++)
            {
                _AALUGUIBasicWnd _t_wnd = _t_list[i];
                // Every registered window that the clicked object does not protect is unregistered
                // and closed. A null click closes them all.
                if (_t_wnd._isNoCloseGo(_clickGo))
                    continue;

                // The close target is taken before DelSLGGraphicRaycaster clears it; hiding the
                // window usually unregisters it in _onHideWnd as well.
                GameObject _t_closeGo = _t_wnd._m_goCloseGo;
                _t_wnd.DelSLGGraphicRaycaster();
                if (null != _t_closeGo)
                    _t_closeGo.SetActive(false);
                else
                    _t_wnd.hideWnd();
            }
        }

        private bool _isNoCloseGo(GameObject _clickGo)
        {
            // A null click matches no protected object.
            if (null == _clickGo)
                return false;

            for (int i = 0; i < _m_lNoCloseGoList.Count; i++)
            {
                GameObject _t_go = _m_lNoCloseGoList[i];
                // Entries that are null, including destroyed Unity objects, are skipped.
                if (null == _t_go)
                    continue;
                // The walk goes from the clicked transform up through its parents, so clicking a
                // protected object or any of its descendants counts. For example, clicking a
                // button inside a protected panel keeps the window open.
                for (Transform _t_trans = _clickGo.transform; null != _t_trans; _t_trans = _t_trans.parent)
                {
                    if (_t_trans == _t_go.transform)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 初始化界面：其中构造的子界面在_onWndInitDone完成后初始化，此时它们的构造函数都已执行完
        /// </summary>
        protected void _initWnd()
        {
            // The outer list is saved and a fresh one installed, so initializations nest. Children
            // built during this window's _onWndInitDone join only this window's list.
            List<_AALUGUIBasicWnd> _t_outerList = _g_lInitWaitWndList;
            List<_AALUGUIBasicWnd> _t_waitList = new List<_AALUGUIBasicWnd>();
            _g_lInitWaitWndList = _t_waitList;
            try
            {
                _onWndInitDone();
            }
            finally
            {
                // The outer list is restored in finally, so an exception in _onWndInitDone does
                // not leave the static list pointing at this window's list.
                _g_lInitWaitWndList = _t_outerList;
            }
            // Children are initialized after the outer list is restored, so a child's own _initWnd
            // builds its own nested list. For example, if window A builds B and then C, B is
            // loaded and then C, after A's _onWndInitDone returns.
            for (int i = 0; i < _t_waitList.Count; i++)
                _t_waitList[i]._initOnUse();
        }

        /// <summary>
        /// 子界面构造时调用：在界面初始化中构造时等待该初始化完成并返回true，否则需立即初始化
        /// </summary>
        protected bool _waitParentInit()
        {
            // Outside any _initWnd the list is null, and the caller must initialize itself.
            if (null == _g_lInitWaitWndList)
                return false;
            _m_bWaitInit = true;
            _g_lInitWaitWndList.Add(this);
            return true;
        }

        /// <summary>
        /// 等待初始化的子界面在首次使用时初始化
        /// </summary>
        protected void _initOnUse()
        {
            // The flag is cleared before load, so the load runs only once even if this is reached
            // again during it.
            if (!_m_bWaitInit)
                return;
            _m_bWaitInit = false;
            load(null);
        }

        /// <summary>
        /// 设置显示状态，不调用回调
        /// </summary>
        protected void _setShowState(bool _isShow)
        {
            // Only the flag changes: no object is activated or deactivated and no callback runs.
            _m_bIsShow = _isShow;
        }

        /// <summary>
        /// 显示界面对象并调用显示回调
        /// </summary>
        protected void _showWndObj()
        {
            GameObject _t_go = getGameObj();
            // Without an object the window stays recorded as hidden and _onShowWnd is not called.
            if (null == _t_go)
                return;

            _t_go.SetActive(true);
            // The object is active and the flag is set before _onShowWnd, so the callback sees the
            // window as shown.
            _m_bIsShow = true;
            _onShowWnd();
        }

        /// <summary>
        /// 设置文字：界面内不带对象调用的形式，同 ALUGUICommon.setLabelTxt
        /// </summary>
        protected static void setLabelTxt(UnityEngine.UI.Text _label, string _txt) { ALUGUICommon.setLabelTxt(_label, _txt); }
        protected static void setLabelTxt(UnityEngine.UI.Text _label, long _value) { ALUGUICommon.setLabelTxt(_label, _value); }

        /// <summary>
        /// 对象显示与点击：界面内不带对象调用的形式，同 ALUGUICommon.setGameObjEnable/combineBtnClick
        /// </summary>
        protected static void setGameObjEnable(GameObject _go, bool val = true) { ALUGUICommon.setGameObjEnable(_go, val); }
        protected static void setGameObjEnable(Component _comp, bool val = true) { ALUGUICommon.setGameObjEnable(_comp, val); }
        protected static void combineBtnClick(GameObject _go, System.Action<GameObject> _delegate) { ALUGUICommon.combineBtnClick(_go, _delegate); }

        /// <summary>
        /// 界面释放：隐藏后调用释放回调
        /// </summary>
        protected override void _discard()
        {
            // Cleared first, so a window discarded while waiting for its parent is never loaded
            // later by _initOnUse.
            _m_bWaitInit = false;
            // A window that never loaded skips hiding and _onDiscard.
            if (!isLoaded)
                return;

            // Hiding first lets _onHideWnd run before _onDiscard.
            hideWnd();
            DelSLGGraphicRaycaster();
            _onDiscard();
        }

        /// <summary>
        /// 初始化界面对象完成，最早调用
        /// </summary>
        protected virtual void _onWndInitDone() { }
        /// <summary>
        /// 界面显示后调用
        /// </summary>
        protected virtual void _onShowWnd() { }
        /// <summary>
        /// 界面隐藏后调用
        /// </summary>
        protected virtual void _onHideWnd() { }
        /// <summary>
        /// 重置界面时调用，用于下次显示
        /// </summary>
        protected virtual void _onReset() { }
        /// <summary>
        /// 界面释放时调用
        /// </summary>
        protected virtual void _onDiscard() { }
    }
}
