/*
 * Scrolling grid of guilds the player can apply to or join. It turns the GuildApplyInfo list it is
 * given into reused GUIWndGuildJoinListItem rows, routes each row's look-info click to the guild
 * info window, and asks GuildMgr for the next page when a row near the end is drawn. While shown
 * it listens for apply and cancel-apply messages and redraws only the affected row.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIWndGuildJoinGrid : _AALUGUIBasicGridSubWnd<GUIMonoGuildListItem, GUIMonoGuildJoinGrid, GUIWndGuildJoinListItem>
    {
        private const int AT_LEAST_REFRESH_NUM = 5;
        private List<GuildApplyInfo> _m_lItemDataList;

        public GUIWndGuildJoinGrid(GUIMonoGuildJoinGrid _gridMono) : base(_gridMono)
        {
        }

        protected override GUIWndGuildJoinListItem _createItemWnd(GUIMonoGuildListItem _itemMono)
        {
            return new GUIWndGuildJoinListItem(_itemMono);
        }

        /// <summary>
        /// Called per row; indexes at or past the data list count leave the row untouched.
        /// </summary>
        protected override void _refreshItemwnd(GUIWndGuildJoinListItem _itemWnd, int _itemIdx)
        {
            if (_itemIdx < _m_lItemDataList.Count)
            {
                _itemWnd.SetItem(_m_lItemDataList[_itemIdx]);

                // Rows are reused, so the handler is attached once per row object; adding it on
                // every refresh would pile up duplicate calls.
                if (null == _itemWnd._m_dClickItemDelegate)
                {
                    _itemWnd._m_dClickItemDelegate += OnClick;
                }
                // Paging trigger: with 20 items, drawing row 15 requests more, starting at the
                // GuildMgr join list count and using the name and language filters from the
                // no-guild window. Fewer than 5 items never request.
                if (_m_lItemDataList.Count - AT_LEAST_REFRESH_NUM >= 0 && _itemIdx == _m_lItemDataList.Count - AT_LEAST_REFRESH_NUM)
                {
                    Singleton<GuildMgr>.instance.Send_GCWriter_010_002_GuildList(Singleton<GuildMgr>.instance.guildJoinList.Count, GUIWndGuildNoneBehavior.instance.SubGuildJoinInputName, GUIWndGuildNoneBehavior.instance.SubGuildJoinInputLang,true);
                }
            }
        }

        


        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_APPLYED, _onUpdateApplyState);
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_APPLYED_CANCEL, _onUpdateApplyState);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_APPLYED, _onUpdateApplyState);
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_APPLYED_CANCEL, _onUpdateApplyState);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        public void setItemsList(List<GuildApplyInfo> _recordInfoList)
        {
            // A null list returns early, so the grid keeps its previous data and count.
            if (_recordInfoList == null)
            {
                return;
            }
            _m_lItemDataList = _recordInfoList;
            if (_m_lItemDataList == null)
            {
                base.setItemCount(0);
            }
            else
            {
                base.setItemCount(_m_lItemDataList.Count);
            }
        }

        public void setAppendItemList(List<GuildApplyInfo> _recordInfoList)
        {
            if (_recordInfoList == null)
            {
                return;
            }
            // Replaces the data source with the given list and passes its full count to
            // setUpdateItemCount rather than setItemCount.
            _m_lItemDataList = _recordInfoList;
            if (_m_lItemDataList == null)
            {
                base.setUpdateItemCount(0);
            }
            else
            {
                base.setUpdateItemCount(_m_lItemDataList.Count);
            }
        }
        public void FoceUpdate(int _index)
        {
            forceRefreshItem(_index);
        }
        private void OnClick(GuildApplyInfo _info)
        {
            GUIWndGuildBaseInfo.instance.OpenNoGuildMemberWnd(_info,NoneGuildTogType.JoinGuild);
        }
        private void _onUpdateApplyState(object _objs)
        {
            // The message carries a guild id; GuildMgr maps it to a row index and only that row is
            // refreshed, or an error is logged when the guild is not found.
            int index = Singleton<GuildMgr>.instance.GetJoinListIndex(((SlgMsgLong)_objs).value);
            if (index >= 0)
            {
                FoceUpdate(index);
            }
            else
            {
                Debug.LogError("找不到对应下标，公会ID:" + ((SlgMsgLong)_objs).value);
            }
        }
    }
}
