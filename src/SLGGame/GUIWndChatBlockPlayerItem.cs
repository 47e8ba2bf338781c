/*
 * One row of the blocked-player grid. On init it wraps the icon and VIP images in WCGGuiWndSprite
 * objects and hooks the remove button. RefreshChatItem writes the player's name, VIP level and
 * block time, and remembers the player id. The remove button sends a blacklist-delete message for
 * that id. Reset releases the textures, and discard destroys both sprite wrappers.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame {
    public  class GUIWndChatBlockPlayerItem : _ATALUGUIBasicGridItemWnd<GUIMonoChatBlockPlayerItem> {
        /// <summary>
        /// Player id from the last RefreshChatItem call. It is 0 until the first non-null refresh,
        /// and OnClickRemove sends whatever value is held.
        /// </summary>
        private long _m_vBlockPlayerId;
        /// <summary>
        /// Icon
        /// </summary>
        private WCGGuiWndSprite _m_sIcon;
        /// <summary>
        /// Either sprite wrapper stays null when its image is missing on the Mono object. Every
        /// later use checks for that.
        /// </summary>
        private WCGGuiWndSprite _m_vVip;
        public GUIWndChatBlockPlayerItem(GUIMonoChatBlockPlayerItem _wnd) : base(_wnd) {
        }
        /// <summary>
        /// 当Wnd自己加载完自己之后
        /// </summary>
        protected override void _onWndInitDone() {
            if (null == wnd) {
                return;
            }
            if (null != wnd.imgIcon) {
                _m_sIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }
            if (null != wnd.imgVip) {
                _m_vVip = new WCGGuiWndSprite(wnd.imgVip);
            }
            ALUGUICommon.combineBtnClick(wnd.btnRemove, OnClickRemove);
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
            // The icon and the VIP badge are released through different methods,
            // discardShowTexture and discardTexture. The wrappers themselves are kept for reuse.
            if (_m_sIcon != null) {
                _m_sIcon.discardShowTexture();
            }
            if (_m_vVip != null) {
                _m_vVip.discardTexture();
            }
        }
        /// <summary>
        /// 当销毁该Wnd时执行
        /// </summary>
        protected override void _onDiscard() {
            if (_m_sIcon != null) {
                _m_sIcon.discard();
                _m_sIcon = null;
            }
            if (_m_vVip != null) {
                _m_vVip.discard();
                _m_vVip = null;
            }
        }

        private void OnClickRemove(GameObject _go) {
            // Only sends the request built from the stored id. Nothing in the row or the grid
            // changes here.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_018_005_BlacklistDel.make_018_005_BlacklistDel(_m_vBlockPlayerId));
        }
        public void RefreshChatItem(ChatPlayerBaseInfo _blockPlayerInfo) {
            if (null == _blockPlayerInfo) {
                return;
            }
            // The id is recorded first, so the remove button always targets the player this row
            // last displayed.
            _m_vBlockPlayerId = _blockPlayerInfo.id;
            string str = string.Empty;
            // A guild tag is added only when guildId is non-zero. For example, guildCode "ABC"
            // gives "[ABC]", which is passed ahead of the name. With no guild the name is passed
            // with an empty prefix.
            if (_blockPlayerInfo.guildId != 0) {
                str = "[" + _blockPlayerInfo.guildCode + "]";
            }
            if (_m_vVip != null) {
                // The VIP row is looked up by the player's vipLv, and its first Icon entry (index
                // 0) supplies the badge's main and sub ids.
                RefData.Vip vip = RefData.VipTable.VipsByKey(_blockPlayerInfo.vipLv);
                _m_vVip.setTexture(vip.Icon(0).Value.MainId,vip.Icon(0).Value.SubId);
            }
            ALUGUICommon.setLabelTxt(wnd.txtName, StringUtil.StringBuild(str, _blockPlayerInfo.name));
            ALUGUICommon.setLabelTxt(wnd.txtVipLv, StringUtil.StringBuild("Vip ", _blockPlayerInfo.vipLv));
            // The block time is shown in a fixed 24-hour year-month-day format.
            ALUGUICommon.setLabelTxt(wnd.txtBlockTime, _blockPlayerInfo.blockTime.ToString("yyyy-MM-dd HH:mm:ss"));
            if (_m_sIcon != null) {
                _m_sIcon.setTexture(_blockPlayerInfo.icon);
            }
        }
    }
}
