/*
 * Applications page of the guild window: while shown it listens for the apply-list update message
 * and redraws from GuildMgr's guildApplyMemberList. Showing draws the held list first, then
 * requests a fresh one. The bulk accept and reject buttons only send requests; the page changes
 * only when the update message arrives.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 公会界面的申请页：申请加入本公会的玩家（会长、副会长在条目上同意或拒绝），
    /// 全部同意（010_030）与全部拒绝（010_031）；显示时向服务器要申请列表（010_011）
    /// </summary>
    public class GUIWndSubApplyGuildMember : _ATALBasicUISubWnd<GUIMonoSubApplyGuildMember>
    {
        private GUIWndGuildApplyMemberGrid _m_wGrid;

        public GUIWndSubApplyGuildMember(GUIMonoSubApplyGuildMember _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            if (null != wnd.monoMemberApplyGrid)
                _m_wGrid = new GUIWndGuildApplyMemberGrid(wnd.monoMemberApplyGrid);
            ALUGUICommon.combineBtnClick(wnd.btnAcceptAll, _onClickAcceptAll);
            ALUGUICommon.combineBtnClick(wnd.btnRejectAll, _onClickRejectAll);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST, _onUpdateList);
            if (null != _m_wGrid)
                _m_wGrid.showWnd();
            _refresh();
            Singleton<GuildMgr>.instance.Send_GCWriter_010_011_GuildPresidentApplyList();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST, _onUpdateList);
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

        private void _refresh()
        {
            GuildMgr _t_mgr = Singleton<GuildMgr>.instance;
            // guildApplyMemberList must not be null here; its size drives the empty hint and both
            // bulk buttons.
            bool _t_has = _t_mgr.guildApplyMemberList.Count > 0;
            if (null != _m_wGrid)
                _m_wGrid.SetItemList(_t_mgr.guildApplyMemberList);
            ALUGUICommon.setGameObjEnable(wnd.goNoAppleMember, !_t_has);
            bool _t_leader = _t_mgr.IsPresidentAndVice();
            // The bulk buttons are hidden, not disabled, unless there are applicants and the
            // player is president or vice.
            ALUGUICommon.setGameObjEnable(wnd.btnAcceptAll, _t_has && _t_leader);
            ALUGUICommon.setGameObjEnable(wnd.btnRejectAll, _t_has && _t_leader);
        }

        private void _onUpdateList(object _obj)
        {
            _refresh();
        }

        private void _onClickAcceptAll(GameObject _go)
        {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_030_GuildPresidentOneKeyAgree();
        }

        private void _onClickRejectAll(GameObject _go)
        {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_031_GuildPresidentOneKeyRefuse();
        }
    }
}
