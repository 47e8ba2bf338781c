/*
 * Shows one guild in a list. SetGuildInfo first blanks every label and hides all action buttons
 * and the validity text. It then fills in the flag, the name with its code, the member count
 * against the level's Member value, the language, power, occupied cities, announcement and level.
 * Subclasses attach button handlers and message subscriptions through three empty virtual hooks,
 * called on init, show and hide. Any button stays hidden after SetGuildInfo unless something
 * enables it afterwards.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
namespace SLGGame
{
    public class GUIWndGuildListItem : _ATALUGUIBasicGridItemWnd<GUIMonoGuildListItem>
    {

        /// <summary>
        /// Set in _onWndInitDone only when wnd.monoFlag exists; SetGuildInfo calls it directly, so
        /// the item relies on that holder being present.
        /// </summary>
        GUIWndSubGuildFlag wndFlag;

        public GUIWndGuildListItem(GUIMonoGuildListItem _wnd) : base(_wnd) {}

        #region implement abstract methods

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.monoFlag)
            {
                wndFlag = new GUIWndSubGuildFlag(wnd.monoFlag);
            }
            // The hook runs after the flag wrapper is created, so subclass handlers can already
            // use it.
            _onBtnEventInit();
        }

        protected override void _onShowWnd()
        {
            // Subscriptions follow visibility: they are added on show and removed on hide.
            _onInitRegisterMsg();
        }

        protected override void _onHideWnd()
        {
            _onInitUnregisterMsg();
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }
        #endregion

        public void SetGuildInfo(GuildInfo _info)
        {
            Clear();
            wndFlag.SetGuildFlag(_info.flagInfo);
            // A guild with code ABC and name Foo shows as [ABC]Foo.
            ALUGUICommon.setLabelTxt(wnd.txtGuildName, StringUtil.StringBuild("[", _info.guildCode, "]", _info.guildName));

            // Shows current members over the Member value of the guild's level row, for example
            // 23/50.
            ALUGUICommon.setLabelTxt(wnd.txtGuildMembers, StringUtil.StringBuild(_info.guildMember, "/", GuildLevelTable.GuildLevelsByKey(_info.guildLevel).Member));
            ALUGUICommon.setLabelTxt(wnd.txtGuildLanguage, SLGLanguageSqlite.instance.getLanguage(_info.guildLang));
            ALUGUICommon.setLabelTxt(wnd.txtGuildPower, _info.guildFightPower);
            ALUGUICommon.setLabelTxt(wnd.txtGuildOccupyCity, _info.occupyCity);
            // A null or empty external announcement falls back to the GuildNoAnnounceTips text.
            ALUGUICommon.setLabelTxt(wnd.txtGuildAnnounce, string.IsNullOrEmpty(_info.guildExternalAnnouce) ? SLGLanguageSqlite.instance.GetLanguage("GuildNoAnnounceTips") : _info.guildExternalAnnouce);
            // The level text is the Level1 string followed directly by the level number.
            ALUGUICommon.setLabelTxt(wnd.txtGuildLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _info.guildLevel));
        }

        #region Private Method
        /// <summary>
        /// Besides blanking the labels, this hides txtValidtyPeriod's object and all six action
        /// buttons; SetGuildInfo does not show them again.
        /// </summary>
        void Clear()
        {
            ALUGUICommon.setLabelTxt(wnd.txtGuildName, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtGuildLevel, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtGuildMembers, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtGuildPower, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtGuildOccupyCity, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtGuildAnnounce, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtValidtyPeriod, string.Empty);
            ALUGUICommon.setGameObjDisable(wnd.txtValidtyPeriod.gameObject);
            ALUGUICommon.setGameObjDisable(wnd.btnApply);
            ALUGUICommon.setGameObjDisable(wnd.btnApplyed);
            ALUGUICommon.setGameObjDisable(wnd.btnCancelApp);
            ALUGUICommon.setGameObjDisable(wnd.btnJoin);
            ALUGUICommon.setGameObjDisable(wnd.btnAccept);
            ALUGUICommon.setGameObjDisable(wnd.btnReject);
        }
        #endregion

        #region virtual
        /// <summary>
        /// Registers the button event.
        /// </summary>
        protected virtual void _onBtnEventInit() { }


        /// <summary>
        /// Registers the message.
        /// </summary>
        protected virtual void _onInitRegisterMsg() { }

        /// <summary>
        /// Unregisters the message.
        /// </summary>
        protected virtual void _onInitUnregisterMsg() { }


        #endregion
    }
}
