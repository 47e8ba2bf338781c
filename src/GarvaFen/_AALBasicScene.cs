/*
 * Tracks one scene's entered and initialized flags and runs its enter, init-done and quit
 * callbacks. enterScene sets entered, calls _onEnterScene and then fires pending enter delegates;
 * a scene that is not an addition scene first registers with ALSceneCore as its layer's current
 * scene. setSceneInited can then mark the scene initialized once per entry and fire init
 * delegates. quitScene clears both flags, drops pending enter and init delegates, calls
 * _onQuitScene and fires quit delegates. Registering a callback for a state already reached runs
 * it at once instead of storing it.
 */
using System;

namespace GarvaFen
{
    /// <summary>
    /// 场景基类
    /// 每个场景层级同时只有一个当前场景，进入新场景时退出同层的当前场景
    /// </summary>
    public abstract class _AALBasicScene
    {
        private int _m_iSceneLayer;
        private bool _m_bIsEntered;
        private bool _m_bIsInited;
        private Action _m_dEnterDelegate;
        private Action _m_dInitDelegate;
        private Action _m_dQuitDelegate;

        protected _AALBasicScene(int _sceneLayer)
        {
            _m_iSceneLayer = _sceneLayer;
            _m_bIsEntered = false;
            _m_bIsInited = false;
        }

        /// <summary>
        /// 场景层级
        /// </summary>
        public int sceneLayer
        {
            get { return _m_iSceneLayer; }
        }

        public bool isEntered
        {
            get { return _m_bIsEntered; }
        }

        public bool isInited
        {
            get { return _m_bIsInited; }
        }

        /// <summary>
        /// 是否为附加场景，附加场景不替换同层的当前场景
        /// </summary>
        protected virtual bool _isAdditionScene
        {
            get { return false; }
        }

        /// <summary>
        /// 进入场景，已进入时不处理
        /// </summary>
        public void enterScene()
        {
            if (_m_bIsEntered)
                return;

            if (!_isAdditionScene)
                ALSceneCore.instance._setCurScene(this);

            // Entered is set before _onEnterScene, so a setSceneInited call made inside it passes
            // the entered check. Inited is cleared, so every entry needs its own setSceneInited.
            _m_bIsEntered = true;
            _m_bIsInited = false;
            _onEnterScene();

            // The scene may have been left again inside _onEnterScene.
            if (!_m_bIsEntered)
                return;
            // The delegate is detached before it runs, so each callback fires once per entry. A
            // callback that registers again while the scene is entered is run at once by
            // regEnterDelegate instead of being stored.
            Action _t_delegate = _m_dEnterDelegate;
            _m_dEnterDelegate = null;
            if (null != _t_delegate)
                _t_delegate();
        }

        /// <summary>
        /// 退出场景
        /// </summary>
        public void quitScene()
        {
            if (!_m_bIsEntered)
                return;

            if (!_isAdditionScene)
                ALSceneCore.instance._removeCurScene(this);

            _m_bIsEntered = false;
            _m_bIsInited = false;
            // Pending init and enter callbacks are dropped here, so a callback waiting for
            // initialization never fires after the scene has been left. They must be registered
            // again for the next entry.
            _m_dInitDelegate = null;
            _m_dEnterDelegate = null;
            _onQuitScene();

            // Entered is already false here, so a quit callback registered from inside another
            // quit callback runs at once through regQuitDelegate rather than waiting for a later
            // quit.
            Action _t_delegate = _m_dQuitDelegate;
            _m_dQuitDelegate = null;
            if (null != _t_delegate)
                _t_delegate();
        }

        /// <summary>
        /// 设置场景初始化完成
        /// </summary>
        public virtual void setSceneInited()
        {
            // Initialization counts only while the scene is entered and only once per entry. Calls
            // before enterScene and repeated calls are ignored.
            if (!_m_bIsEntered || _m_bIsInited)
                return;

            _m_bIsInited = true;
            _onSceneInited();

            Action _t_delegate = _m_dInitDelegate;
            _m_dInitDelegate = null;
            if (null != _t_delegate)
                _t_delegate();
        }

        /// <summary>
        /// 注册进入回调，已进入时直接调用
        /// </summary>
        public void regEnterDelegate(Action _delegate)
        {
            if (null == _delegate)
                return;
            if (_m_bIsEntered)
            {
                _delegate();
                return;
            }
            _m_dEnterDelegate += _delegate;
        }

        /// <summary>
        /// 注册初始化完成回调，已初始化时直接调用
        /// </summary>
        public void regInitDelegate(Action _delegate)
        {
            if (null == _delegate)
                return;
            // Only the inited flag is checked, so a callback registered before the scene is
            // entered is kept. It fires at the first setSceneInited after entering, unless a quit
            // made while entered clears it first.
            if (_m_bIsInited)
            {
                _delegate();
                return;
            }
            _m_dInitDelegate += _delegate;
        }

        /// <summary>
        /// 注册退出回调，下次退出时调用；未进入时直接调用
        /// </summary>
        public void regQuitDelegate(Action _delegate)
        {
            if (null == _delegate)
                return;
            // A scene that is not entered counts as already quit, so the callback runs
            // immediately.
            if (!_m_bIsEntered)
            {
                _delegate();
                return;
            }
            _m_dQuitDelegate += _delegate;
        }

        protected abstract void _onEnterScene();
        protected abstract void _onQuitScene();
        protected abstract void _onSceneInited();
    }
}
