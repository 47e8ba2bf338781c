/*
 * Row for one guild in the join list, built on the shared guild list item. SetItem stores the
 * guild entry, fills the common fields and shows the action button matching its application state.
 * Clicks send a join or apply request to GuildMgr, show a tip for an application already sent, or
 * hand the entry to the owner's look-info delegate.
 */
using UnityEngine;
using GarvaFen;
using System;

namespace SLGGame
{
    public class GUIWndGuildJoinListItem : GUIWndGuildListItem
    {
        public Action<GuildApplyInfo> _m_dClickItemDelegate;
        public Action<int?> _m_dClickItemIndex;
        private GuildApplyInfo info;
        public GUIWndGuildJoinListItem(GUIMonoGuildListItem _wnd) : base(_wnd)
        {
        }

        protected override void _onBtnEventInit()
        {
            ALUGUICommon.combineBtnClick(wnd.btnLookInfo, OnClickSearch);
            ALUGUICommon.combineBtnClick(wnd.btnJoin, OnClickJoin);
            ALUGUICommon.combineBtnClick(wnd.btnApply, OnClickApply);
            ALUGUICommon.combineBtnClick(wnd.btnApplyed, OnClickApplyed);
        }

        protected override void _onInitRegisterMsg()
        {

        }

        protected override void _onInitUnregisterMsg()
        {

        }
        public void SetItem(GuildApplyInfo _info)
        {
            info = _info;
            SetGuildInfo(_info);
            SetBtnState(_info);
        }

        /// <summary>
        /// Each of the three buttons is shown only when appState equals its state; a state matching
        /// none hides all three.
        /// </summary>
        public void SetBtnState(GuildApplyInfo _info)
        {
            ALUGUICommon.setGameObjEnable(wnd.btnApply, _info.appState == GuildApplyState.Apply);
            ALUGUICommon.setGameObjEnable(wnd.btnApplyed, _info.appState == GuildApplyState.Applyed);
            ALUGUICommon.setGameObjEnable(wnd.btnJoin, _info.appState == GuildApplyState.Join);
        }

        private void OnClickSearch(UnityEngine.GameObject _go)
        {
            if (null != _m_dClickItemDelegate)
            {
                _m_dClickItemDelegate(info);
            }
        }

        /// <summary>
        /// Sends the same member-join request the invitation row uses, with no confirmation step.
        /// </summary>
        private void OnClickJoin(UnityEngine.GameObject _go)
        {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_008_GuildMemberJoin(info.guildSid);
        }

        private void OnClickApply(UnityEngine.GameObject _go)
        {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_003_GuildMemberApply(info.guildSid);
        }

        private void OnClickApplyed(UnityEngine.GameObject _go)
        {
            GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildApplyed"));
        }
    }
}
