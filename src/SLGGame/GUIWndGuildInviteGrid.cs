/*
 * Shows the player's pending guild invitations as a reusable grid of list items. While shown, it
 * listens for invite and invite-reject messages and then rebuilds itself from GuildMgr's invite
 * list. Clicking an item opens the guild base info window on its invitation tab for that
 * invitation.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
    // # class GUIWndGuildInviteGrid
    public class GUIWndGuildInviteGrid : GarvaFen._ATALUGUISubWndBasicContainer<GUIMonoGuildListItem, GUIMonoGuildInviteGrid, GUIWndGuildInviteListItem>
    {
        private List<GUIWndGuildInviteListItem> _m_lItemWndList;

        public GUIWndGuildInviteGrid(GUIMonoGuildInviteGrid _gridMono) : base(_gridMono)
        {
        }

        protected override GUIWndGuildInviteListItem _createItemWnd(GUIMonoGuildListItem _itemMono)
        {
            return new GUIWndGuildInviteListItem(_itemMono);     // DO_NOT_CHECKDOWN
        }

        protected override void _onWndInitDone()
        {
            _m_lItemWndList = new List<GUIWndGuildInviteListItem>();
        }

        /// <summary>
        /// The grid only redraws when one of these messages arrives, and hiding it unregisters both
        /// handlers.
        /// </summary>
        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_INVITE, _onUpdateInviteInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_INVITE_REJECT, _onUpdateInviteInfo);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_INVITE, _onUpdateInviteInfo);
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_INVITE_REJECT, _onUpdateInviteInfo);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        /// <summary>
        /// Slots are filled in dictionary order, each item gets its info looked up by guildSid, and
        /// surplus pooled items are hidden.
        /// </summary>
        public void SetItemList(Dictionary<long, GuildInvitationInfo> _itemInfoList)
        {
            GUIWndGuildInviteListItem itemWnd = null;
            int index = 0;
            foreach (GuildInvitationInfo info in _itemInfoList.Values)
            {
                if (index >= _m_lItemWndList.Count)
                {
                    itemWnd = addItemWnd();
                    if (null == itemWnd)
                    {
                        continue;
                    }

                    _m_lItemWndList.Add(itemWnd);
                }

                itemWnd = _m_lItemWndList[index];
                itemWnd.SetItem(_itemInfoList[info.guildSid]);
                // Items are reused across calls, so removing the handler before adding it keeps
                // exactly one OnClick subscription per item and stops a single click from opening
                // the window several times.
                itemWnd._m_dClickItemDelegate -= OnClick;
                itemWnd._m_dClickItemDelegate += OnClick;
                itemWnd.showWnd();
                index++;
            }

            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++) { _m_lItemWndList[i].hideWnd(); }
        }

        private void OnClick(GuildInvitationInfo _info)
        {
            GUIWndGuildBaseInfo.instance.OpenNoGuildMemberWnd(_info, NoneGuildTogType.Invitation);
        }

        void _onUpdateInviteInfo(object _objs)
        {
            SetItemList(Singleton<GuildMgr>.instance.guildInvitList);
        }
    }

}
