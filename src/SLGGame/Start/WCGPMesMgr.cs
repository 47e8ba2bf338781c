/*
 * Holds one pending platform message with one or two button callbacks and writes it to the Unity
 * log as a warning. clickBtn closes the message and runs the chosen callback. A new message
 * replaces the previous one and its callbacks.
 */
using System;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 平台消息框: 显示一条消息与一或两个按钮, 按钮回调在玩家点击时调用
    /// </summary>
    public class WCGPMesMgr
    {
        private static WCGPMesMgr _g_instance = new WCGPMesMgr();
        public static WCGPMesMgr instance
        {
            get { return _g_instance; }
        }

        protected WCGPMesMgr()
        {
        }

        /// <summary>
        /// 当前显示的消息, 没有时为空
        /// </summary>
        public string curMes { get; private set; }
        private Action[] _m_aBtnActions;

        public void showOneBtnMes(string _mes, string _btnTxt, Action _onBtn = null)
        {
            _show(_mes, new[] { _btnTxt }, new[] { _onBtn });
        }

        public void showTwoBtnMes(string _mes, string _btn1Txt, Action _onBtn1, string _btn2Txt, Action _onBtn2)
        {
            _show(_mes, new[] { _btn1Txt, _btn2Txt }, new[] { _onBtn1, _onBtn2 });
        }

        /// <summary>
        /// 点击第_index个按钮: 关闭消息框并调用该按钮的回调
        /// </summary>
        public void clickBtn(int _index)
        {
            // Out-of-range indexes, and any click while no message is pending, are ignored.
            if (null == _m_aBtnActions || _index < 0 || _index >= _m_aBtnActions.Length)
                return;

            Action _t_action = _m_aBtnActions[_index];
            // State is cleared before the callback, so a callback that shows a new message is not
            // wiped out.
            curMes = null;
            _m_aBtnActions = null;
            if (null != _t_action)
                _t_action();
        }

        private void _show(string _mes, string[] _btnTxts, Action[] _actions)
        {
            curMes = _mes;
            _m_aBtnActions = _actions;
            // Buttons "OK" and "Cancel" with message M log as "[OK] [Cancel] M".
            Debug.LogWarningFormat("[{0}] {1}", string.Join("] [", _btnTxts), _mes);
        }
    }
}
