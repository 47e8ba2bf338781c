/*
 * Shows chat messages in a container that keeps its own pool of GUIWndChatItem windows instead of
 * a virtualized grid. RefreshChatContainer gives message i to pooled window i, creating windows
 * through addItemWnd when the pool is short and hiding those left over. It then forces a canvas
 * layout pass before the optional scroll to the bottom. Reset resets every pooled window and
 * empties the pool. Discard destroys each window and drops both lists.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame {
    public class GUIWndChatContainer : _ATALUGUISubWndBasicContainer<GUIMonoChatItem, GUIMonoChatContainer, GUIWndChatItem> {

        /// <summary>
        /// Pooled item windows, indexed the same as the messages they show. The pool only grows
        /// during refreshes and is emptied only by reset or discard.
        /// </summary>
        List<GUIWndChatItem> _m_lChatList;
        List<ChatInfo> _m_lChatInfoList;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_gridMono">需要Wnd自动绑定的那个Grid的Mono对象</param>
        public GUIWndChatContainer(GUIMonoChatContainer _gridMono) : base(_gridMono) {
        }
        /// <summary>
        /// 创建一个新对象
        /// </summary>
        /// <param name="_itemMono">对象上的Mono对象</param>
        /// <returns>返回创建对象上的Wnd对象</returns>
        protected override GUIWndChatItem _createItemWnd(GUIMonoChatItem _itemMono) {
            return new GUIWndChatItem(_itemMono);
        }
        /// <summary>
        /// 当Wnd自己加载完自己之后
        /// </summary>
        protected override void _onWndInitDone() {
            if (null == wnd) {
                return;
            }
            _m_lChatList = new List<GUIWndChatItem>();
            _m_lChatInfoList = new List<ChatInfo>();
        }
        /// <summary>
        /// 当显示该Wnd时执行
        /// </summary>
        protected override void _onShowWnd() {
        }
        /// <summary>
        /// 当隐藏该Wnd时执行
        /// </summary>
        protected override void _onHideWnd() {
        }
        /// <summary>
        /// 当重置该Wnd时执行
        /// </summary>
        protected override void _onReset() {
            // Each window is reset before the pool is cleared. The next RefreshChatContainer then
            // builds its windows anew through addItemWnd.
            if (null != _m_lChatList) {
                for (int i = 0; i < _m_lChatList.Count ; i++) {
                    _m_lChatList[i].resetWnd();
                }
                _m_lChatList.Clear();
            }
            if (null != _m_lChatInfoList) {
                _m_lChatInfoList.Clear();
            }
        }
        /// <summary>
        /// 当销毁该Wnd时执行
        /// </summary>
        protected override void _onDiscard() {
            // Every pooled window is discarded before the references are dropped.
            if (null != _m_lChatList) {
                for (int i = 0; i < _m_lChatList.Count; i++) {
                    _m_lChatList[i].discard();
                }
                _m_lChatList.Clear();
            }
            _m_lChatList = null;
            if (null != _m_lChatInfoList) {
                _m_lChatInfoList.Clear();
            }
            _m_lChatInfoList = null;
        }

        /// <summary>
        /// 刷新聊天窗口
        /// </summary>
        public void RefreshChatContainer(List<ChatInfo> _chatInfoList,bool _moveToBottom) {
            // A null list leaves the current messages and scroll position unchanged.
            if (null == _chatInfoList) {
                return;
            }
            // Example: with 5 pooled windows and 3 messages, windows 0–2 are filled and shown and
            // windows 3–4 are hidden. With 7 messages, two windows are added first.
            for (int i = 0; i < _chatInfoList.Count; i++) {
                if (_m_lChatList.Count <= i) {
                    // 当没有GUIWndChatItem时，就创建一个新GUIWndChatItem
                    GUIWndChatItem wnd = addItemWnd();                
                    _m_lChatList.Add(wnd);
                }
                _m_lChatList[i].RefreshChatItem(_chatInfoList[i],true);
                _m_lChatList[i].showWnd();
            }
            for (int i = _chatInfoList.Count; i < _m_lChatList.Count; i++) {
                _m_lChatList[i].hideWnd();
            }
            // Forcing the canvas update makes Unity lay out the refreshed items now, so the scroll
            // below works on their new sizes.
            UnityEngine.Canvas.ForceUpdateCanvases(); // 使用Canvas.ForceUpdateCanvases()，可以实现立即布局

            if (_moveToBottom == true) {
                moveToBottom();
            }
        }
    }
}
