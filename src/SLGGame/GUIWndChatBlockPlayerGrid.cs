/*
 * Shows the list of blocked chat players as a scrolling grid of GUIWndChatBlockPlayerItem rows. A
 * caller hands a list to RefreshChatContainer, which keeps it and passes its count to
 * setItemCount. _refreshItemwnd then reads that stored list by index to fill a row. Reset empties
 * the list and discard empties it and drops it.
 */
using GarvaFen;
using System;
using System.Collections.Generic;

namespace SLGGame {
    public class GUIWndChatBlockPlayerGrid : _AALUGUIBasicGridSubWnd<GUIMonoChatBlockPlayerItem, GUIMonoChatBlockPlayerGrid, GUIWndChatBlockPlayerItem> {
        /// <summary>
        /// 屏蔽玩家数据List
        /// </summary>
        private List<ChatPlayerBaseInfo> _m_lBlockPlayerInfoList;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_gridMono">需要Wnd自动绑定的那个Grid的Mono对象</param>
        public GUIWndChatBlockPlayerGrid(GUIMonoChatBlockPlayerGrid _gridMono) : base(_gridMono) {
        }
        /// <summary>
        /// 创建一个新对象
        /// </summary>
        /// <param name="_itemMono">对象上的Mono对象</param>
        /// <returns>返回创建对象上的Wnd对象</returns>
        protected override GUIWndChatBlockPlayerItem _createItemWnd(GUIMonoChatBlockPlayerItem _itemMono) {
            return new GUIWndChatBlockPlayerItem(_itemMono);
        }
        /// <summary>
        /// 刷新某个对象上的信息,某个对象的index通过itemIdx获取
        /// </summary>
        /// <param name="_itemWnd">UI对象上的Wnd对象</param>
        protected override void _refreshItemwnd(GUIWndChatBlockPlayerItem _itemWnd, int _itemIdx) {
            // An index past the end of the stored list leaves that row untouched: it is neither
            // shown nor refreshed here.
            if (_itemIdx >= _m_lBlockPlayerInfoList.Count) {
                return;
            }
            _itemWnd.showWnd();
            _itemWnd.RefreshChatItem(_m_lBlockPlayerInfoList[_itemIdx]);
        }
        /// <summary>
        /// 当Wnd自己加载完自己之后
        /// </summary>
        protected override void _onWndInitDone() {
            if (null == wnd) {
                return;
            }
            // The list is only created once the Mono object is bound, so a grid whose wnd is null
            // keeps a null list.
            _m_lBlockPlayerInfoList = new List<ChatPlayerBaseInfo>();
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
            if (null != _m_lBlockPlayerInfoList) {
                // The field may be the very list passed to RefreshChatContainer, so clearing it
                // here also empties the caller's list.
                _m_lBlockPlayerInfoList.Clear();
            }
        }
        /// <summary>
        /// 当销毁该Wnd时执行
        /// </summary>
        protected override void _onDiscard() {
            if (null != _m_lBlockPlayerInfoList) {
                _m_lBlockPlayerInfoList.Clear();
            }
            _m_lBlockPlayerInfoList = null;
        }
        /// <summary>
        /// 刷新屏蔽玩家列表
        /// </summary>
        public void RefreshChatContainer(List<ChatPlayerBaseInfo> _chatInfoList, bool _moveToEnd = true) {
            if (null == _chatInfoList) {
                return;
            }
            // The caller's list is stored by reference, not copied, so later changes to it show up
            // in rows refreshed afterwards.
            _m_lBlockPlayerInfoList = _chatInfoList;
            setItemCount(_chatInfoList.Count);
            if (_moveToEnd == true) {
                // The scroll to the bottom is queued as a next-frame task rather than called here.
                // With _moveToEnd false the scroll position is left as it was.
                ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => {
                    this.moveToRealBottom();
                }));
            }
        }
    }
}
