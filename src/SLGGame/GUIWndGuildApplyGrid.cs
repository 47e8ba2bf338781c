/*
 * Lists the guilds the player has applied to, reusing a pool of list item windows. SetItemList
 * fills items in dictionary order, grows the pool through addItemWnd, and hides leftover items.
 * Clicking an item's look-info button opens the guild base info window in its Application mode.
 * While shown, the grid listens for GUILD_APPLYED_CANCEL and hides the row whose guild id matches.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndGuildApplyGrid:_ATALUGUISubWndBasicContainer<GUIMonoGuildListItem,GUIMonoGuildApplyGrid,GUIWndGuildApplyedListItem>
    {
        /// <summary>
        /// This pool holds the item windows. Index i shows the i-th dictionary value, and items
        /// past the current count stay hidden for later reuse.
        /// </summary>
        private List<GUIWndGuildApplyedListItem> _m_lItemWndList;
        public GUIWndGuildApplyGrid(GUIMonoGuildApplyGrid _gridMono) : base(_gridMono)
        {

        }
        protected override GUIWndGuildApplyedListItem _createItemWnd(GUIMonoGuildListItem _itemMono)
        {
            return new GUIWndGuildApplyedListItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
            this._m_lItemWndList = new List<GUIWndGuildApplyedListItem>();
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_APPLYED_CANCEL, this._onUpdateApplyInfo);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_APPLYED_CANCEL, this._onUpdateApplyInfo);
        }

        protected override void _onReset()
        {
            
        }

        protected override void _onDiscard()
        {
            
        }

        /// <summary>
        /// Each entry is looked up again by its guildSid, so the dictionary must be keyed by that
        /// id. Example: with 5 pooled items and 2 guilds, items 2 to 4 end up hidden.
        /// </summary>
        public void SetItemList(Dictionary<long, GuildInfo> _itemInfoList)
        {
            GUIWndGuildApplyedListItem wnd = null;
            int index = 0;
            foreach (GuildInfo guildInfo in _itemInfoList.Values)
            {
                if (index >= _m_lItemWndList.Count)
                {
                    wnd = addItemWnd();
                    if (null == wnd)
                    {
                        continue;
                    }
                    _m_lItemWndList.Add(wnd);
                }
                wnd = _m_lItemWndList[index];
                wnd.SetItem(_itemInfoList[guildInfo.guildSid]);
                // Remove before add so a reused item keeps exactly one OnClick subscription.
                wnd._m_dClickItemDelegate -= this.OnClick;
                wnd._m_dClickItemDelegate += this.OnClick;
                wnd.showWnd();
                index++;
            }

            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }

        private void OnClick(GuildInfo _info)
        {
            SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance.OpenNoGuildMemberWnd(_info,NoneGuildTogType.Application);
        }

        private void _onUpdateApplyInfo(object _objs)
        {
            if (_m_lItemWndList.Count == 0)
            {
                return;
            }
            // The payload carries the cancelled guild's id as an SlgMsgLong. A null payload or
            // another message type throws here.
            long guildId = ((SlgMsgLong) _objs).value;
            int index = GetIndex(guildId);
            if (index < 0)
            {
                return;
            }
            this._m_lItemWndList[index].hideWnd();
        }

        /// <summary>
        /// This is a linear search over every pooled item. It logs an error and returns -1 when no
        /// item holds the id, and the caller treats -1 as nothing to hide.
        /// </summary>
        private int GetIndex(long _guildId)
        {
            for (int i = 0; i < _m_lItemWndList.Count; i++)
            {
                if (_m_lItemWndList[i].info.guildSid == _guildId)
                {
                    return i;
                }
            }
            Debug.LogError("列表中找不到公会ID:"+_guildId);
            return -1;
        }
    }
}
