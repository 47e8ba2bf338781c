/*
 * Base for game stages with enter, initialise and quit phases. enterStage tells ALGameStageCore to
 * switch to this stage and runs _onEnterStage. The subclass calls setStageInited when ready, which
 * fires the queued init callbacks once. _quitStage can be called only inside this assembly; it
 * resets everything and runs _onQuitStage.
 */
using System;

namespace GarvaFen
{
    /// <summary>
    /// 游戏关卡基类
    /// 同一时间只有一个关卡，进入新关卡时退出当前关卡
    /// </summary>
    public abstract class _AALBasicGameStage
    {
        private bool _m_bIsEntered;
        private bool _m_bIsInited;
        private Action _m_dInitDelegate;

        protected _AALBasicGameStage()
        {
            _m_bIsEntered = false;
            _m_bIsInited = false;
            _m_dInitDelegate = null;
        }

        /// <summary>
        /// 是否已进入
        /// </summary>
        public bool isEntered
        {
            get { return _m_bIsEntered; }
        }

        /// <summary>
        /// 是否已初始化完成
        /// </summary>
        public bool isInited
        {
            get { return _m_bIsInited; }
        }

        /// <summary>
        /// 进入关卡
        /// </summary>
        public void enterStage()
        {
            // Only a stage that is both entered and current is skipped; any other stage re-enters
            // and restarts initialisation.
            if (_m_bIsEntered && ALGameStageCore.instance.curGameStage == this)
                return;

            ALGameStageCore.instance._chgGameStage(this);

            _m_bIsEntered = true;
            _m_bIsInited = false;
            _onEnterStage();
        }

        /// <summary>
        /// 注册初始化完成回调，已初始化时直接调用
        /// </summary>
        public void regInitDelegate(Action _delegate)
        {
            if (null == _delegate)
                return;

            if (_m_bIsInited)
            {
                _delegate();
                return;
            }
            // Callbacks queued before entering are kept, because enterStage does not clear them.
            _m_dInitDelegate += _delegate;
        }

        /// <summary>
        /// 设置关卡初始化完成，调用初始化回调
        /// </summary>
        protected void setStageInited()
        {
            if (!_m_bIsEntered || _m_bIsInited)
                return;

            _m_bIsInited = true;
            Action _t_delegate = _m_dInitDelegate;
            // Cleared before invoking, so each callback runs once; a callback registered during
            // the call runs at once because _m_bIsInited is already true.
            _m_dInitDelegate = null;
            if (null != _t_delegate)
                _t_delegate();
        }

        /// <summary>
        /// 退出关卡
        /// </summary>
        internal void _quitStage()
        {
            if (!_m_bIsEntered)
                return;

            _m_bIsEntered = false;
            _m_bIsInited = false;
            // Pending init callbacks are discarded without being called.
            _m_dInitDelegate = null;
            _onQuitStage();
        }

        protected abstract void _onEnterStage();
        protected abstract void _onQuitStage();
    }
}
