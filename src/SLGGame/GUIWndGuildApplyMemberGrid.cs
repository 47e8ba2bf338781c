/*
 * Shows the players applying to join the guild, using a reusable pool of member item windows.
 * SetItemList writes each applicant into the item at the same index, creates items as needed, and
 * hides the rest. While the grid is shown, UPDATE_GUILD_APPLY_MEMBER_LIST rebuilds the list from
 * GuildMgr.guildApplyMemberList.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndGuildApplyMemberGrid :_ATALUGUISubWndBasicContainer<GUIMonoGuildMemberItem,GUIMonoGuildApplyMemberGrid,GUIWndGuildApplyMemberItem>
    {
        private List<GUIWndGuildApplyMemberItem> _m_lItemWndList;

        public GUIWndGuildApplyMemberGrid(GUIMonoGuildApplyMemberGrid _gridMono) : base(_gridMono)
        {
            
        }
        protected override GUIWndGuildApplyMemberItem _createItemWnd(GUIMonoGuildMemberItem _itemMono)
        {
            return new GUIWndGuildApplyMemberItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
            this._m_lItemWndList = new List<GUIWndGuildApplyMemberItem>();
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST, this._onUpdateApplyListInfo);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST, this._onUpdateApplyListInfo);
        }

        protected override void _onReset()
        {
            
        }

        protected override void _onDiscard()
        {
            
        }

        public void SetItemList(Dictionary<long,GuildMemberBasicInfo> _itemInfoList)
        {
            // A null list returns at once and leaves the currently shown items as they were.
            if (null == _itemInfoList)
            {
                return;
            }
            GUIWndGuildApplyMemberItem wnd = null;
            int index = 0;
            foreach (GuildMemberBasicInfo memberBaseInfo in _itemInfoList.Values)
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
                wnd.SetMemberInfo(memberBaseInfo);
                wnd.showWnd();
                index++;
            }

            // Pooled items beyond the new count are hidden. For example, with 4 pooled items and 1
            // applicant, items 1 to 3 are hidden.
            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }

        private void _onUpdateApplyListInfo(object _objs)
        {
            // The list is read from GuildMgr rather than from the message, so the payload is
            // ignored.
            this.SetItemList(Singleton<GuildMgr>.instance.guildApplyMemberList);
        }
    }
}
