using System;
using SLGGame.RefData;
using GarvaFen;
using UnityEngine;

namespace SLGGame {
    /// <summary>
    /// One cell of the emoji grid. It shows an icon through a WCGGuiWndSprite and remembers the ids
    /// of that icon. A click on the select toggle, or RefreshSelect(true), reports the cell's
    /// itemIdx and icon ids to _m_dClickItemDelegate, which the grid sets when it creates the cell.
    /// </summary>
    public class GUIWndChatEmojiItem : _ATALUGUIBasicGridItemWnd<GUIMonoChatEmojiItem> {
        /// <summary>
        /// 表情图标
        /// </summary>
        private WCGGuiWndSprite _m_wIcon;
        /// <summary>
        /// 点击回调
        /// </summary>
        public Action<int,int,int> _m_dClickItemDelegate;
        /// <summary>
        /// Ids last applied by SetIcon. They stay at their previous values, 0 at first, when no
        /// icon sprite exists.
        /// </summary>
        private int _m_wMainID;
        private int _m_wSubID; 
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_wnd">UI对象依附脚本</param>
        public GUIWndChatEmojiItem(GUIMonoChatEmojiItem _wnd) : base(_wnd) {
        }

        /// <summary>
        /// 当Wnd自己加载完自己之后
        /// </summary>
        protected override void _onWndInitDone() {
            if (null == wnd) {
                return;
            }
            if (null != wnd.imgIcon) {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }
            // The click handler is bound to the toggle's GameObject, so a click reports the
            // selection as well as switching the toggle.
            ALUGUICommon.combineBtnClick(wnd.tgSelect.gameObject, OnClickBtnSelect);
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
            if(_m_wIcon != null) {
                _m_wIcon.discardTexture();
            }
        }
        /// <summary>
        /// 当销毁该Wnd时执行
        /// </summary>
        protected override void _onDiscard() {
            if (_m_wIcon != null) {
                _m_wIcon.discard();
            }
            _m_wIcon = null;
            // The delegate is cleared so the discarded cell no longer calls into the grid.
            _m_dClickItemDelegate = null;
        }

        
        private void OnClickBtnSelect(GameObject _go) {
            if (null != _m_dClickItemDelegate) {
                // itemIdx is the cell's grid index as the base class tracks it. Together with the
                // stored ids it forms the selection the grid records.
                _m_dClickItemDelegate(itemIdx,_m_wMainID,_m_wSubID);
            }
        }
        public void SetIcon(int _mainID, int _subID ) {
            if (_m_wIcon != null) {
                // The ids are stored only when the sprite exists, so reported ids always match a
                // texture that was actually set.
                _m_wIcon.setTexture(_mainID, _subID);
                _m_wMainID = _mainID;
                _m_wSubID = _subID;
            }
        }
        public void RefreshSelect(bool _isOn = true) {
            if(wnd.tgSelect != null) {
                wnd.tgSelect.isOn = _isOn;
                // Switching on also runs the click handler, so the grid learns of the selection.
                // Switching off reports nothing.
                if (_isOn) {
                    OnClickBtnSelect(wnd.tgSelect.gameObject);
                }
            }
        }
    }
}
