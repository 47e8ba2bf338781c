/*
 * Renders one row of the title picker and turns a click into a title request for that row's
 * player. Either RefreshItem overload stores the player's uid and draws the icon and name. Both
 * overloads also show the good or bad background depending on whether the selected title is a
 * buff. OnClickSelect then sends the stored uid together with the manager's selected title id, but
 * only while the local player is king.
 */
using GarvaFen;

namespace SLGGame
{
    public class GUIWndKingdomPersonalTitleSelectItem : _ATALUGUIBasicGridItemWnd<GUIMonoKingdomPersonalTitleSelectItem>
    {
        WCGGuiWndSprite _m_wIcon;
        /// <summary>
        /// Filled only by RefreshItem. A click on a row that was never refreshed sends whatever
        /// value the field currently holds.
        /// </summary>
        long _m_vPlayerID;

        public GUIWndKingdomPersonalTitleSelectItem(GUIMonoKingdomPersonalTitleSelectItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }

            ALUGUICommon.combineBtnClick(wnd.btnSelect, OnClickSelect);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Reset only releases the displayed texture. The sprite wrapper itself is kept for
            // reuse until _onDiscard.
            if (null != _m_wIcon)
            {
                _m_wIcon.discardShowTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
            {
                _m_wIcon.discard();
                _m_wIcon = null;
            }
        }

        void OnClickSelect(UnityEngine.GameObject _go)
        {
            // The king check runs on every click, so a player who loses the crown while the list
            // is open gets a notice and the king window instead of a request.
            if (PlayerTitleMgr.instance.IsPlayerKing())
            {
                PlayerTitleMgr.instance.ReqPlayerTitle(_m_vPlayerID, PlayerTitleMgr.instance.selectTitleID);
            }
            else
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("KingSetTitle_2"));
                GUIWndKing.instance.showWnd();
            }
        }

        public void RefreshItem(GuildMemberInfo _info)
        {
            if (null == _info)
            {
                return;
            }

            _m_vPlayerID = _info.uid;

            if (null != _m_wIcon)
            {
                _m_wIcon.setTexture(_info.icon);
            }

            // Exactly one of the two backgrounds is visible, chosen by selectTitleIsBuff.
            ALUGUICommon.setGameObjEnable(wnd.goGoodBg, PlayerTitleMgr.instance.selectTitleIsBuff);
            ALUGUICommon.setGameObjEnable(wnd.goBadBg, !PlayerTitleMgr.instance.selectTitleIsBuff);

            ALUGUICommon.setGameObjEnable(wnd.goGuildInfo, true);

            // Guild member rows are prefixed with the local player's own guild code, for example
            // "[ABC] name", because every listed member comes from that guild.
            ALUGUICommon.setLabelTxt(wnd.txtName, StringUtil.StringBuild("[", CharacterMgr.instance.GuildCode, "] ", _info.name));
            // The guild job number is used as a localization key to get its display name.
            ALUGUICommon.setLabelTxt(wnd.txtGuildJob, SLGLanguageSqlite.instance.GetLanguage(_info.guildJob.ToString()));
            ALUGUICommon.setLabelTxt(wnd.txtGuildDonate, _info.donate);
        }

        public void RefreshItem(PlayerBaseInfo _info)
        {
            if(null == _info)
            {
                return;
            }

            _m_vPlayerID = _info.uid;

            if (null != _m_wIcon)
            {
                _m_wIcon.setTexture(_info.icon);
            }

            ALUGUICommon.setLabelTxt(wnd.txtName, TransitionUtil.GetPlayerNameWithGuildCode(_info));

            ALUGUICommon.setGameObjEnable(wnd.goGoodBg, PlayerTitleMgr.instance.selectTitleIsBuff);
            ALUGUICommon.setGameObjEnable(wnd.goBadBg, !PlayerTitleMgr.instance.selectTitleIsBuff);

            // Searched players have no guild job or donation data, so the guild info block is
            // hidden.
            ALUGUICommon.setGameObjEnable(wnd.goGuildInfo, false);
        }
    }
}
