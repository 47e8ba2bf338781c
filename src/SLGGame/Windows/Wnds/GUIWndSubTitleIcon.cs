/*
 * Shows a kingdom title marker for a map point. SetPointInfo looks up the title held by a player
 * uid and shows its icon and name in two labels, or clears and hides the whole object when there
 * is none. Clicking the title button toggles a tip that starts hidden each time the marker is
 * shown or reset.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 头衔标记：玩家持有王国头衔时显示头衔图标与名称，点击图标显示头衔说明
    /// </summary>
    public class GUIWndSubTitleIcon : _ATALBasicUISubWnd<GUIMonoSubTitleIcon>
    {
        private WCGGuiWndSprite _m_wTitleIcon;

        public GUIWndSubTitleIcon(GUIMonoSubTitleIcon _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            _m_wTitleIcon = new WCGGuiWndSprite(wnd.imgTitle);
            ALUGUICommon.combineBtnClick(wnd.btnTitle, _onClickTitle);
        }

        protected override void _onShowWnd()
        {
            // The tip always starts hidden when the marker appears.
            ALUGUICommon.setGameObjEnable(wnd.goTip, false);
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            _m_wTitleIcon.discardTexture();
            // Both labels are cleared because SetPointInfo writes the same name to both.
            ALUGUICommon.setLabelTxt(wnd.txtTitle, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtSingleTitle, string.Empty);
            ALUGUICommon.setGameObjEnable(wnd.goTip, false);
        }

        protected override void _onDiscard()
        {
            if (null != _m_wTitleIcon)
                _m_wTitleIcon.discard();
            _m_wTitleIcon = null;
        }

        /// <summary>
        /// 显示_uid持有的头衔；只有玩家持有王国头衔(_isPlayer)，其它对象不显示
        /// </summary>
        public void SetPointInfo(long _uid, bool _isPlayer = false)
        {
            if (null == wnd)
                return;

            // Non-players never look up a title, so they take the -1 path and the marker is
            // hidden.
            int _t_titleIdx = _isPlayer ? PlayerTitleMgr.instance.GetPlayerTitle(_uid) : -1;
            if (_t_titleIdx == -1)
            {
                // The old icon and text are cleared before hiding, so a reused marker cannot flash
                // a previous owner's title.
                _onReset();
                ALUGUICommon.setGameObjEnable(wnd.gameObject, false);
                return;
            }

            ALUGUICommon.setGameObjEnable(wnd.gameObject, true);
            GrandMapTitle _t_title = GrandMapTitleTable.GrandMapTitles(_t_titleIdx);
            // Only the first icon entry is used, and a title without icons keeps no texture.
            if (_t_title.IconLength > 0)
                _m_wTitleIcon.setTexture(_t_title.Icon(0).Value.MainId, _t_title.Icon(0).Value.SubId);
            string _t_name = SLGLanguageSqlite.instance.getLanguage(_t_title.NameKey);
            ALUGUICommon.setLabelTxt(wnd.txtTitle, _t_name);
            ALUGUICommon.setLabelTxt(wnd.txtSingleTitle, _t_name);
        }

        private void _onClickTitle(GameObject _go)
        {
            // Each click flips the tip's current visibility.
            ALUGUICommon.setGameObjEnable(wnd.goTip, !wnd.goTip.activeSelf);
        }
    }
}
