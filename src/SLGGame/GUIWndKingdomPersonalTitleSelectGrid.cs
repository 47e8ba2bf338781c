/*
 * Holds the row data for the title picker and feeds it to the grid's item windows. One grid serves
 * two kinds of rows: guild members and searched players. Each RefreshGrid overload records which
 * list is active, sets the item count, and stores the list. When the base grid then asks for a
 * row, _refreshItemwnd fetches that row from the active list.
 */
using GarvaFen;
using System.Linq;
using System;
using System.Collections.Generic;

namespace SLGGame
{
    public class GUIWndKingdomPersonalTitleSelectGrid : _AALUGUIBasicGridSubWnd<GUIMonoKingdomPersonalTitleSelectItem, GUIMonoKingdomPersonalTitleSelectGrid, GUIWndKingdomPersonalTitleSelectItem>
    {
        public GUIWndKingdomPersonalTitleSelectGrid(GUIMonoKingdomPersonalTitleSelectGrid _gridMono)
            : base(_gridMono)
        {
        }

        protected override GUIWndKingdomPersonalTitleSelectItem _createItemWnd(GUIMonoKingdomPersonalTitleSelectItem _itemMono)
        {
            return new GUIWndKingdomPersonalTitleSelectItem(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndKingdomPersonalTitleSelectItem _itemWnd, int _itemIdx)
        {
            // _m_vIsOther decides which list an index refers to. It is set by whichever
            // RefreshGrid overload ran last.
            if (_m_vIsOther)
            {
                // Indices beyond the active list are skipped, so the row is left unrefreshed
                // rather than causing an out-of-range read.
                if (_itemIdx >= playerInfoList.Count)
                {
                    return;
                }

                _itemWnd.RefreshItem(playerInfoList[_itemIdx]);
            }
            else
            {
                if (_itemIdx >= memberInfoList.Count)
                {
                    return;
                }

                _itemWnd.RefreshItem(memberInfoList[_itemIdx]);
            }
        }

        /// <summary>
        /// Both lists start empty in _onWndInitDone. A RefreshGrid call with a non-null list then
        /// replaces them with the caller's own list object.
        /// </summary>
        List<GuildMemberInfo> memberInfoList;
        List<PlayerBaseInfo> playerInfoList;
        bool _m_vIsOther;

        protected override void _onWndInitDone()
        {
            memberInfoList = new List<GuildMemberInfo>();
            playerInfoList = new List<PlayerBaseInfo>();
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (null != memberInfoList)
            {
                memberInfoList.Clear();
            }

            if (null != playerInfoList)
            {
                playerInfoList.Clear();
            }
        }

        protected override void _onDiscard()
        {
            if (null != memberInfoList)
            {
                memberInfoList.Clear();
                memberInfoList = null;
            }

            if (null != playerInfoList)
            {
                playerInfoList.Clear();
                playerInfoList = null;
            }
        }

        public void RefreshGrid(List<GuildMemberInfo> _infoList)
        {
            _m_vIsOther = false;
            // A null list empties the grid and clears the stored member list.
            if (null == _infoList)
            {
                setItemCount(0);
                memberInfoList.Clear();
            }
            else
            {
                // The item count is set before the list is assigned, which is why _refreshItemwnd
                // checks the index against the list it actually holds.
                setItemCount(_infoList.Count);
                memberInfoList = _infoList;
            }
        }

        public void RefreshGrid(List<PlayerBaseInfo> _infoList)
        {
            // Switches the grid to player rows, so later row refreshes read from playerInfoList.
            _m_vIsOther = true;

            if (null == _infoList)
            {
                setItemCount(0);
                playerInfoList.Clear();
            }
            else
            {
                setItemCount(_infoList.Count);
                playerInfoList = _infoList;
            }
        }
    }
}
