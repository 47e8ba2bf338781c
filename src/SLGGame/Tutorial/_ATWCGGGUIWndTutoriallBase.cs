/*
 * Base for tutorial windows whose steps are child objects listed in the window prefab. Showing the
 * window registers for step-control messages and, if no step is active, enters the first step
 * whose conditions pass. Entering a step enables its object, places its notice, binds a click
 * trigger and runs its effects. A matching control message, from a click or the effect manager,
 * exits the step and enters the next one. Running past the last step or pressing skip resets the
 * data, hides the window and posts QUIT_CURRENT_TUTORIAL.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 教程窗口基类: 窗口资源由教程配置指定(资源路径:窗口对象名), 窗口中按顺序配置各步骤;
    /// 显示时进入第一个满足条件的步骤, 收到步骤控制消息(触发方式与当前步骤相同)时过渡到下一步骤,
    /// 没有下一步骤时教程结束
    /// </summary>
    public abstract class _ATWCGGGUIWndTutoriallBase<T> : ALBasicHotFixWnd<T> where T : WCGGGUIMonoTutorialWnd
    {
        private string _m_sAssetPath;
        private string _m_sAssetName;
        /// <summary>
        /// 教程配置的详细路径与点击事件
        /// </summary>
        protected string _m_sDetailPath;
        protected string _m_sClickEvent;

        /// <summary>
        /// 当前步骤及其序号, 没有进入步骤时为null与-1
        /// </summary>
        protected WCGGGUIMonoTutorialWndStepObj _m_oCurStepObj;
        /// <summary>
        /// The last entered index, after which _enterNewStep starts searching; -1 makes the search
        /// begin at step 0.
        /// </summary>
        protected int _m_iCurStepIndex;

        //当前步骤登记了点击的对象
        private GameObject _m_goTriggerGo;

        protected _ATWCGGGUIWndTutoriallBase(string _assetPath, string _assetName, string _detailPath, string _clickEvent)
            : base(EALUIWndLayer.NOTICE)
        {
            _m_sAssetPath = _assetPath;
            _m_sAssetName = _assetName;
            _m_sDetailPath = _detailPath;
            _m_sClickEvent = _clickEvent;
            _m_oCurStepObj = null;
            _m_iCurStepIndex = -1;
        }

        protected override string _monoAssetPath
        {
            get { return _m_sAssetPath; }
        }

        protected override string _monoObjName
        {
            get { return _m_sAssetName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// 当前步骤序号
        /// </summary>
        public int curStepIndex
        {
            get { return _m_iCurStepIndex; }
        }

        protected override void _onWndInitDone()
        {
            // Every step object starts hidden so that only the entered step is visible.
            if (null != wnd.stepList)
            {
                for (int i = 0; i < wnd.stepList.Count; i++)
                {
                    if (null != wnd.stepList[i])
                        ALUGUICommon.setGameObjEnable(wnd.stepList[i].stepGo, false);
                }
            }
            if (null != wnd.skipBtn)
                ALUGUICommon.combineBtnClick(wnd.skipBtn, _onClickSkip);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.CONTROL_TUROTIAL_SETP, _onControlStep);
            // A window shown again while a step is still active keeps that step instead of
            // restarting.
            if (null == _m_oCurStepObj)
                _enterNewStep(true, true);
        }

        protected override void _onHideWnd()
        {
            // While hidden, the window ignores step-control messages, so clicks and finished
            // effects cannot advance it.
            SlgMsgSend.UnregisterMsg(SlgMsgType.CONTROL_TUROTIAL_SETP, _onControlStep);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.CONTROL_TUROTIAL_SETP, _onControlStep);
            // Discard releases the click binding, any pending effect undo and the scene mask that
            // the current step may hold.
            _clearTutorialTrigger();
            WCGTutorialEffectDealMgr.instance.undoEffect();
            _discardMovementMask();
        }

        /// <summary>
        /// 进入新步骤前, 返回false时不进入
        /// </summary>
        protected abstract bool beforeEnterNewStep();
        /// <summary>
        /// 进入新步骤后
        /// </summary>
        protected abstract void afterEnterNewStep();

        /// <summary>
        /// 清除步骤数据, 下次显示从第一步开始
        /// </summary>
        protected void _resetData()
        {
            _clearTutorialTrigger();
            WCGTutorialEffectDealMgr.instance.undoEffect();
            // The undo runs before the step object is hidden; with the index back at -1, the next
            // _enterNewStep starts from the first step.
            if (null != _m_oCurStepObj)
                ALUGUICommon.setGameObjEnable(_m_oCurStepObj.stepGo, false);
            _m_oCurStepObj = null;
            _m_iCurStepIndex = -1;
        }

        /// <summary>
        /// 步骤过渡: 退出当前步骤, 教程结束时关闭窗口, 否则进入下一步骤
        /// </summary>
        protected virtual void _stepCrossFade()
        {
            if (wnd == null)
                return;

            // The mask and click trigger are dropped before the step changes, so the old step's
            // click cannot fire again.
            _discardMovementMask();
            _clearTutorialTrigger();

            // With no active step, such as on first entry, nothing is exited and the end check is
            // skipped.
            if (_m_oCurStepObj != null)
            {
                _ExitCurStep();
                if (_checkEndofTutorial())
                {
                    _endTutorial();
                    return;
                }
            }
            _enterNewStep(true, true);
        }

        /// <summary>
        /// 进入下一个步骤: _checkCondition时跳过条件不满足的步骤; _dealEffect时执行步骤的效果
        /// </summary>
        protected void _enterNewStep(bool _checkCondition, bool _dealEffect)
        {
            if (null == wnd || null == wnd.stepList)
                return;
            // A false result leaves the index and the current step unchanged.
            if (!beforeEnterNewStep())
                return;

            int _t_index = _m_iCurStepIndex + 1;
            // Steps that are null, or whose condition list fails, are skipped: with three steps,
            // index 0 current and step 1 failing, step 2 is entered.
            while (_t_index < wnd.stepList.Count)
            {
                WCGGGUIMonoTutorialWndStepObj _t_step = wnd.stepList[_t_index];
                if (null != _t_step && (!_checkCondition
                    || SLGTutorialStepConditionDealMgr.instance.dealTutorialEffect(_t_step.stepConditionList)))
                    break;
                _t_index++;
            }
            // When nothing qualifies, the index moves to the last step so that _checkEndofTutorial
            // reports the end; the current step field is left as it was.
            if (_t_index >= wnd.stepList.Count)
            {
                //没有可进入的步骤
                _m_iCurStepIndex = wnd.stepList.Count - 1;
                return;
            }

            _m_iCurStepIndex = _t_index;
            _m_oCurStepObj = wnd.stepList[_t_index];
            ALUGUICommon.setGameObjEnable(_m_oCurStepObj.stepGo, true);
            _placeNotice(_m_oCurStepObj);
            _setTutorialTrigger(_m_oCurStepObj);

            // The tutorial manager hears of the step before its effects run, and every effect
            // starts with timeline 0.
            Singleton<WCGOutCombatTutorialMgr>.instance.onStepEnter(_t_index);

            if (_dealEffect && null != _m_oCurStepObj.effectList)
            {
                for (int i = 0; i < _m_oCurStepObj.effectList.Count; i++)
                    WCGTutorialEffectDealMgr.instance.dealTutorialEffect(_m_oCurStepObj.effectList[i].effectInfo, 0);
            }

            afterEnterNewStep();
        }

        /// <summary>
        /// 退出当前步骤: 撤销等待中的效果, 隐藏步骤对象
        /// </summary>
        protected void _ExitCurStep()
        {
            if (null == _m_oCurStepObj)
                return;
            // The undo runs first so that a waiting effect cannot advance the tutorial after its
            // step is gone; the index is kept for the next search.
            WCGTutorialEffectDealMgr.instance.undoEffect();
            ALUGUICommon.setGameObjEnable(_m_oCurStepObj.stepGo, false);
            _m_oCurStepObj = null;
        }

        /// <summary>
        /// 当前已是最后一个步骤
        /// </summary>
        protected bool _checkEndofTutorial()
        {
            // With three steps and index 2, 2 + 1 >= 3, so the tutorial is at its end; a missing
            // window or step list also counts as the end.
            return null == wnd || null == wnd.stepList || _m_iCurStepIndex + 1 >= wnd.stepList.Count;
        }

        /// <summary>
        /// 舍弃异形引导遮罩
        /// </summary>
        protected void _discardMovementMask()
        {
            if (WCGGGUIAddSceneMovementMask.instance.isEntered)
                WCGGGUIAddSceneMovementMask.instance.quitScene();
        }

        /// <summary>
        /// 舍弃当前步骤的点击触发
        /// </summary>
        protected void _clearTutorialTrigger()
        {
            if (null != _m_goTriggerGo)
                ALUGUICommon.removeBtnClick(_m_goTriggerGo, _onClickTrigger);
            _m_goTriggerGo = null;
        }

        private void _setTutorialTrigger(WCGGGUIMonoTutorialWndStepObj _step)
        {
            _clearTutorialTrigger();
            // Only COMMON steps are advanced by a click; other steps wait for messages such as
            // MOVE_FOCUS_DONE.
            if (_step.triggerType != SLGTutorialTriggerType.COMMON)
                return;
            // The step's own object is the click target when no clickGo is set.
            _m_goTriggerGo = null != _step.clickGo ? _step.clickGo : _step.stepGo;
            if (null != _m_goTriggerGo)
                ALUGUICommon.combineBtnClick(_m_goTriggerGo, _onClickTrigger);
        }

        /// <summary>
        /// 提示框摆放到提示区域(屏幕区域)上
        /// </summary>
        private void _placeNotice(WCGGGUIMonoTutorialWndStepObj _step)
        {
            if (string.IsNullOrEmpty(_step.noticeRectStr))
                return;
            _AWCGTutorialNoticeRectDealer _t_dealer = _AWCGTutorialNoticeRectDealer.readRectDealer(_step.noticeRectStr);
            Rect _t_rect = new Rect();
            // An unknown rect string, or a rect that cannot be found, logs an error and hides the
            // notice, and no mask is shown.
            if (null == _t_dealer || !_t_dealer.getRect(out _t_rect))
            {
                Debug.LogError("教程提示区域没有找到: " + _step.noticeRectStr + " " + Singleton<TutorialMgr>.instance.Warning);
                if (null != _step.noticeTrans)
                    ALUGUICommon.setGameObjEnable(_step.noticeTrans, false);
                return;
            }
            if (_step.useMovementMask)
                WCGGGUIAddSceneMovementMask.instance.showMask(_t_rect);
            if (null == _step.noticeTrans)
                return;
            ALUGUICommon.setGameObjEnable(_step.noticeTrans, true);
            // The notice is centred on the rect, keeps its own z, and is sized to the rect.
            _step.noticeTrans.position = new Vector3(_t_rect.center.x, _t_rect.center.y, _step.noticeTrans.position.z);
            _step.noticeTrans.sizeDelta = _t_rect.size;
        }

        private void _onClickTrigger(GameObject _go)
        {
            SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP, new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
        }

        /// <summary>
        /// 步骤控制消息: 触发方式与当前步骤相同时过渡到下一步骤
        /// </summary>
        private void _onControlStep(object _obj)
        {
            // Payloads that are not trigger messages, and messages that arrive with no active
            // step, are ignored.
            SlgMsgTutorialTriggerType _t_trigger = _obj as SlgMsgTutorialTriggerType;
            if (null == _t_trigger || null == _m_oCurStepObj)
                return;
            // Steps advance only on the trigger type they declare, so a COMMON message cannot skip
            // a MOVE_FOCUS_DONE step.
            if (_t_trigger.type != _m_oCurStepObj.triggerType)
                return;
            _stepCrossFade();
        }

        /// <summary>
        /// 跳过教程: 退出当前步骤, 直接结束
        /// </summary>
        private void _onClickSkip(GameObject _go)
        {
            _discardMovementMask();
            _clearTutorialTrigger();
            // Skipping exits the step before ending, so the step's effect undo and object hiding
            // happen just as on a normal end.
            _ExitCurStep();
            _endTutorial();
        }

        /// <summary>
        /// 教程结束: 清除步骤数据并关闭窗口
        /// </summary>
        private void _endTutorial()
        {
            _resetData();
            hideWnd();
            // This is sent after hiding, with the step data already reset, so a later show starts
            // over from the first step.
            SlgMsgSend.SendMsg(SlgMsgType.QUIT_CURRENT_TUTORIAL);
        }
    }
}
