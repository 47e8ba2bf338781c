/*
 * Runs the effects attached to tutorial steps. A process-wide instance keeps one handler per
 * effect type in an array indexed by the type's value, filled once in the constructor. A waiting
 * effect leaves an undo action in recAction. That action is run and cleared before any new effect
 * runs and when a step is left. It is also run when ReceiveMsg or MoveCameraFocus report the
 * awaited event; they then post a step-control message that the tutorial window uses to advance.
 */
using System;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 教程步骤效果的执行: 按效果类型登记各效果处理器; 等待型效果登记撤销动作(recAction),
    /// 等待的消息到达或步骤离开时撤销, 并推进教程步骤
    /// </summary>
    public class WCGTutorialEffectDealMgr
    {
        private static WCGTutorialEffectDealMgr _g_instance = new WCGTutorialEffectDealMgr();

        public static WCGTutorialEffectDealMgr instance
        {
            get
            {
                if (_g_instance == null)
                    _g_instance = new WCGTutorialEffectDealMgr();

                return _g_instance;
            }
        }

        /// <summary>
        /// Registering a second handler for the same type replaces the first; a type with no
        /// handler stays null and is logged when dealt.
        /// </summary>
        private WCGTutorialEffectDealer[] dealerList;

        /// <summary>
        /// 当前等待型效果的撤销动作(取消消息登记, 恢复输入等), 执行一次后清空
        /// </summary>
        public Action recAction;

        public WCGTutorialEffectDealMgr()
        {
            // 按效果类型的值索引, 效果类型的值从0连续排列
            dealerList = new WCGTutorialEffectDealer[Enum.GetValues(typeof(SLGTutorialEffectType)).Length];

            _regDealer(new FirstEnterGame());
            _regDealer(new FirstEnterBattle());
            _regDealer(new BeginBattle());
            _regDealer(new MeetBoss());
            _regDealer(new KillBoss());
            _regDealer(new EnterAdventure());
            _regDealer(new EnterAdventureLevel());
            _regDealer(new EndAdventure());
            _regDealer(new HideBattleFunc());
            _regDealer(new MoveFocus());
            _regDealer(new MoveFocusBuilding());
            _regDealer(new MoveFocusImmediately());
            _regDealer(new SetTutorialDone());
            _regDealer(new SetTutorialNext());
            _regDealer(new HideWindow());
            _regDealer(new SetTutorialSwitch());
            _regDealer(new ReceiveProtocol());
        }

        private void _regDealer(WCGTutorialEffectDealer _dealer)
        {
            if (_dealer == null)
                return;
            dealerList[(int)_dealer.effectType] = _dealer;
        }

        /// <summary>
        /// 执行步骤效果; _timeline为步骤进入后的时间(毫秒). 先撤销上一个等待中的效果
        /// </summary>
        public void dealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            if (_effectInfo == null)
                return;

            WCGTutorialEffectDealer _t_dealer = dealerList[(int)_effectInfo.effectType];
            if (_t_dealer == null)
            {
                Debug.LogError("处理器没有注册:" + _effectInfo.effectType);
                return;
            }

            // The undo comes after the lookup, so an unregistered type leaves the previous wait
            // pending. Because each call undoes the last, when a step runs several effects only
            // the final one's wait stays active.
            undoEffect();
            _t_dealer.DealTutorialEffect(_effectInfo, _timeline);
        }

        /// <summary>
        /// 撤销等待中的效果(步骤离开或教程结束时)
        /// </summary>
        public void undoEffect()
        {
            // recAction is cleared before it runs, so an undo that triggers another undo does not
            // run twice, and a new action set during it is kept.
            Action _t_action = recAction;
            recAction = null;
            if (_t_action != null)
                _t_action();
        }

        /// <summary>
        /// 等待的消息到达: 撤销等待并推进步骤
        /// </summary>
        public void ReceiveMsg(object _obj)
        {
            undoEffect();
            // The COMMON trigger only advances a window whose current step is itself triggered by
            // COMMON.
            SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP, new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
        }

        /// <summary>
        /// 镜头移动完成: 撤销等待(恢复输入)并推进步骤
        /// </summary>
        public void MoveCameraFocus(object _obj)
        {
            undoEffect();
            // MOVE_FOCUS_DONE advances only steps whose trigger type is MOVE_FOCUS_DONE.
            SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP, new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.MOVE_FOCUS_DONE));
        }
    }
}
