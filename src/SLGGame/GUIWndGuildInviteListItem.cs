/*
 * Shows one pending guild invitation as a list row, built on the shared guild list item. SetItem
 * stores the invitation, fills the common guild fields and reveals the accept, reject and validity
 * controls. The buttons send join or refuse requests for that guild through GuildMgr, and
 * look-info hands the invitation to the owner's delegate. A once-a-second timer message,
 * registered through the base hooks, refreshes the validity label and refuses the invitation once
 * it has run out.
 */
using System;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndGuildInviteListItem : GUIWndGuildListItem
    {
        /// <summary>
        /// Set by the owner; left null, the look-info button does nothing.
        /// </summary>
        public Action<GuildInvitationInfo> _m_dClickItemDelegate;
        private GuildInvitationInfo info;
        public GUIWndGuildInviteListItem(GUIMonoGuildListItem _wnd) : base(_wnd)
        {
        }

        protected override void _onBtnEventInit()
        {
            ALUGUICommon.combineBtnClick(wnd.btnLookInfo, OnClickSearch);
            ALUGUICommon.combineBtnClick(wnd.btnAccept, OnClickAccept);
            ALUGUICommon.combineBtnClick(wnd.btnReject, OnClickReject);
        }

        protected override void _onInitRegisterMsg()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _onUpdateInviteValidtyPeriod);
        }

        protected override void _onInitUnregisterMsg()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _onUpdateInviteValidtyPeriod);
        }


        public void SetItem(GuildInvitationInfo _info)
        {
            info = _info;
            SetGuildInfo(_info);
            ALUGUICommon.setGameObjEnable(wnd.btnAccept);
            ALUGUICommon.setGameObjEnable(wnd.btnReject);
            ALUGUICommon.setGameObjEnable(wnd.txtValidtyPeriod.gameObject);
        }

        private void OnClickSearch(UnityEngine.GameObject _go)
        {
            if (null != _m_dClickItemDelegate)
            {
                _m_dClickItemDelegate(info);
            }
        }

        private void OnClickAccept(UnityEngine.GameObject _go)
        {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_008_GuildMemberJoin(info.guildSid);
        }

        private void OnClickReject(UnityEngine.GameObject _go)
        {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_007_GuildMemberRefuseInvitation(info.guildSid);
        }

        /// <summary>
        /// Runs on each TimerInSecond message while registered; it reads info, so SetItem must have
        /// run first.
        /// </summary>
        private void _onUpdateInviteValidtyPeriod(object _objs)
        {
            double time = TimeUtil.GetDeltaTimeInSeconds(info.validtyPeriod, TimeUtil.GetCurrentTimeByClient());
            // Zero or below counts as expired, so the invitation is declined instead of shown.
            if (time <= 0)
            {
                Singleton<GuildMgr>.instance.Send_GCWriter_010_007_GuildMemberRefuseInvitation(info.guildSid);
            }
            else
            {
                // The label shows the expiry value itself through the localized template, not the
                // seconds left.
                string strTime = string.Format(SLGLanguageSqlite.instance.GetLanguage("GuildInvitationExpiryDate"), info.validtyPeriod);
                ALUGUICommon.setLabelTxt(wnd.txtValidtyPeriod, strTime);
            }
        }
    }
}
