/*
 * Base class for a UI window whose script object is instantiated from an asset that a
 * subclass-supplied ALResourceCore loads. showWnd records a pending show and its callback and
 * starts loading when needed. The load callback instantiates the template under the layer root,
 * keeps it inactive, reports completion to the base class and then performs the pending show.
 * hideWnd and discard cancel any pending show, so a load that completes afterwards does not
 * display the window. Show callbacks build up until the next actual show, and each of them runs
 * once.
 */
using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 从资源加载的界面逻辑对象基类
    /// 界面对象从_monoAssetPath/_monoObjName指定的资源中加载，放在所属层级的根节点下
    /// </summary>
    /// <typeparam name="T">界面对象脚本类型</typeparam>
    public abstract class ALBasicHotFixWnd<T> : _AALUGUIBasicWnd where T : _AALBasicUIWndMono
    {
        private EALUIWndLayer _m_eWndLayer;
        private T _m_wnd;
        //加载完成后是否显示
        private bool _m_bNeedShow;
        //显示完成回调
        private Action _m_dShowDelegate;

        protected ALBasicHotFixWnd(EALUIWndLayer _wndLayer)
        {
            _m_eWndLayer = _wndLayer;
            _m_wnd = null;
            _m_bNeedShow = false;
            _m_dShowDelegate = null;
        }

        /// <summary>
        /// 界面对象，加载完成前为空
        /// </summary>
        public T wnd
        {
            get { return _m_wnd; }
        }

        /// <summary>
        /// 界面层级
        /// </summary>
        public EALUIWndLayer wndLayer
        {
            get { return _m_eWndLayer; }
        }

        /// <summary>
        /// 界面资源路径
        /// </summary>
        protected abstract string _monoAssetPath { get; }

        /// <summary>
        /// 界面资源对象名
        /// </summary>
        protected abstract string _monoObjName { get; }

        /// <summary>
        /// 加载界面资源的资源管理器
        /// </summary>
        protected abstract ALResourceCore _resourceCore { get; }

        public override GameObject getGameObj()
        {
            if (null == _m_wnd)
                return null;
            return _m_wnd.gameObject;
        }

        /// <summary>
        /// 显示界面，未加载时先加载，显示后调用回调
        /// </summary>
        public virtual void showWnd(Action _delegate = null)
        {
            _m_bNeedShow = true;
            // += keeps the callbacks from repeated calls made while loading, and all of them run
            // together at the first show.
            _m_dShowDelegate += _delegate;
            if (!isLoaded)
            {
                // The show then happens in _loadUIDelegate, which checks _m_bNeedShow once loading
                // finishes.
                load(null);
                return;
            }

            _doShowWnd();
        }

        public override void hideWnd()
        {
            // Hiding while loading cancels the pending show.
            _m_bNeedShow = false;
            _m_dShowDelegate = null;
            base.hideWnd();
        }

        /// <summary>
        /// 隐藏界面后调用回调
        /// </summary>
        public virtual void hideWnd(Action _delegate)
        {
            hideWnd();
            // The callback runs right after hiding, whether or not the window was loaded.
            if (null != _delegate)
                _delegate();
        }

        protected override void _loadObj()
        {
            ALResourceCore _t_resCore = _resourceCore;
            // Without a resource core, the load is reported as failed at once.
            if (null == _t_resCore)
            {
                Debug.LogError("界面资源管理器为空: " + _monoObjName);
                _onLoadDone(false);
                return;
            }

            // Completion arrives through _loadUIDelegate; _monoAssetPath locates the asset and
            // _monoObjName the object within it.
            _t_resCore.loadAsset(_monoAssetPath, _monoObjName, _loadUIDelegate, null);
        }

        /// <summary>
        /// 界面资源加载完成：创建界面对象放入层级根节点，需要时显示
        /// </summary>
        protected virtual void _loadUIDelegate(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            // A load that finishes after discard is dropped.
            if (!isLoading)
                return;

            T _t_template = null;
            if (_isSuc && null != _assetObj)
                _t_template = _assetObj.load<T>(_monoObjName);

            // A failed load, a missing bundle or an object that is not of type T all end here, and
            // each of them also cancels the pending show.
            if (null == _t_template)
            {
                Debug.LogErrorFormat("界面加载失败: {0} {1}", _monoAssetPath, _monoObjName);
                _m_bNeedShow = false;
                _m_dShowDelegate = null;
                _onLoadDone(false);
                return;
            }

            Transform _t_parent = null;
            // If there is no main mono instance, the parent stays null and the window is created
            // at the scene root.
            if (null != _AALMonoMain.instance)
                _t_parent = _AALMonoMain.instance.getUILayerRoot(_m_eWndLayer);

            // worldPositionStays false keeps the template's local layout under the layer root, and
            // the object starts inactive until it is shown.
            _m_wnd = UnityEngine.Object.Instantiate<T>(_t_template, _t_parent, false);
            _m_wnd.gameObject.SetActive(false);

            _onLoadDone(true);

            // isLoaded is checked again after _onLoadDone, so the show happens only if the base
            // class now reports the window as loaded and the show is still pending.
            if (_m_bNeedShow && isLoaded)
                _doShowWnd();
        }

        protected override void _onLoaded()
        {
            // After a successful load, the show state starts false to match the inactive object,
            // and then the subclass initialises the window.
            _setShowState(false);
            _initWnd();
        }

        private void _doShowWnd()
        {
            _showWndObj();

            // Taking the list before invoking it means each callback runs once, and callbacks
            // added during the call are not run by this invocation.
            Action _t_delegate = _m_dShowDelegate;
            _m_dShowDelegate = null;
            if (null != _t_delegate)
                _t_delegate();

            _onAfterOpen();
        }

        /// <summary>
        /// 界面显示且显示回调完成后调用
        /// </summary>
        protected virtual void _onAfterOpen() { }

        protected override void _discard()
        {
            // The base discard runs first. Then the pending show is cancelled and the instantiated
            // object is released, which leaves wnd null so getGameObj returns null.
            base._discard();

            _m_bNeedShow = false;
            _m_dShowDelegate = null;
            if (null != _m_wnd)
            {
                ALCommon.releaseGameObj(_m_wnd.gameObject);
                _m_wnd = null;
            }
        }
    }
}
