/*
 * Lets the king pick the guild that receives the selected title. Each show clears the search box,
 * shows the grid, and requests the guild list through 010_002 with page 0 and empty filters. The
 * reply is announced by GUILD_UPDATE_JOIN and fills the grid from GuildMgr.guildJoinList. Search
 * sends the same request with the typed name. A king-change message sends the player back to the
 * king window if they are no longer king.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 联盟头衔的联盟选择：打开时列出联盟（010_002，不限名字与语言），搜索按输入的名字或简称查；
    /// 选中的联盟由国王授予 PlayerTitleMgr 里选中的头衔（GUIWndKingdomGuildTitleSelectItem）
    /// </summary>
    public class GUIWndKingdomGuildTitleSelect : SLGBasicUIWnd<GUIWndKingdomGuildTitleSelect, GUIMonoKingdomGuildTitleSelect>
    {
        private GUIWndKingdomGuildTitleSelectGrid _m_wGrid;

        public GUIWndKingdomGuildTitleSelect()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoKingdomGuildTitleSelect.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoKingdomGuildTitleSelect.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            if (null != wnd.KingdomGuildTitleSelectGridMono)
                _m_wGrid = new GUIWndKingdomGuildTitleSelectGrid(wnd.KingdomGuildTitleSelectGridMono);
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSearch, OnClickSearch);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_JOIN, UpdateGuildList);
            // Both handlers are active only while the window is shown; _onHideWnd removes them.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SERVER_KING, UpdateKing);
            // The search box is emptied so each show starts from the unfiltered list requested
            // below.
            ALUGUICommon.setLabelTxt(wnd.inputGuildName, string.Empty);
            if (null != _m_wGrid)
                _m_wGrid.showWnd();
            Singleton<GuildMgr>.instance.Send_GCWriter_010_002_GuildList(0, string.Empty, string.Empty, false);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_JOIN, UpdateGuildList);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SERVER_KING, UpdateKing);
        }

        protected override void _onReset()
        {
            if (null != _m_wGrid)
                _m_wGrid.resetWnd();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wGrid)
                _m_wGrid.discard();
            _m_wGrid = null;
        }

        private void UpdateGuildList(object _obj)
        {
            if (null != _m_wGrid)
                _m_wGrid.RefreshGrid(Singleton<GuildMgr>.instance.guildJoinList);
        }

        /// <summary>不再是国王时提示并回到国王界面</summary>
        private void UpdateKing(object _obj)
        {
            // Kingship is rechecked on every king update; if the player is still king, nothing
            // changes.
            if (!Singleton<PlayerTitleMgr>.instance.IsPlayerKing())
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NotAKing"));
                GUIWndKing.instance.showWnd();
            }
        }

        private void OnClickSearch(GameObject _go)
        {
            // A missing input field searches with an empty name, which is the same request as the
            // one sent on show.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_002_GuildList(0, null == wnd.inputGuildName ? string.Empty : wnd.inputGuildName.text, string.Empty, false);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
