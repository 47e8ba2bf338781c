/*
 * Drives the leaderboard's scrolling grid of rows for three board types: players, guilds and arena
 * opponents. Each RefreshList overload records which type is active, takes over the list it is
 * given or empties the current one, and sets the grid's item count. The base grid then calls
 * _refreshItemwnd for each row index, and that method reads the entry from the list of the active
 * type. After a refresh the grid scrolls to the top, unless the shared flag
 * OtherPlayerCityBuildingMgr.needRefreshTop is false. In that case the scroll is skipped once and
 * the flag is set back to true.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndLeaderBoardGrid : _AALUGUIBasicGridSubWnd<GUIMonoLeaderBoardItem, GUIMonoLeaderBoardGrid, GUIWndLeaderBoardItem>
    {
        /// <summary>
        /// RefreshList stores the caller's list object itself, so the clears in _onReset and
        /// _onDiscard also empty that caller's list.
        /// </summary>
        private List<LeaderBoardPlayerInfo> _m_lPlayerList;
        private List<LeaderBoardGuildInfo> _m_lGuildList;
        private List<GC2GS.GC2GS_Arena1OpponestInfo> _m_lArenaList;
        /// <summary>
        /// Set by each RefreshList overload; selects which of the three lists _refreshItemwnd
        /// reads.
        /// </summary>
        private LeaderBoardType _m_vGridType;

        public GUIWndLeaderBoardGrid(GUIMonoLeaderBoardGrid _gridMono) : base(_gridMono)
        {}
        
        protected override GUIWndLeaderBoardItem _createItemWnd(GUIMonoLeaderBoardItem _itemMono)
        {
            return new GUIWndLeaderBoardItem(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndLeaderBoardItem _itemWnd, int _itemIdx)
        {
            // A type other than these three leaves the row untouched.
            switch (_m_vGridType)
            {
                case LeaderBoardType.Player:
                    // Row indexes past the end of the list are skipped, so a stale item count
                    // cannot cause an out-of-range read.
                    if (_itemIdx >= _m_lPlayerList.Count)
                    {
                        return;
                    }
                    _itemWnd.RefreshItem(_m_lPlayerList[_itemIdx]);
                    break;
                case LeaderBoardType.Guild:
                    if (_itemIdx >= _m_lGuildList.Count)
                    {
                        return;
                    }
                    _itemWnd.RefreshItem(_m_lGuildList[_itemIdx]);
                    break;
                case LeaderBoardType.Arena:
                    if (_itemIdx >= _m_lArenaList.Count)
                    {
                        return;
                    }
                    _itemWnd.RefreshItem(_m_lArenaList[_itemIdx]);
                    break;
                    
            }
        }

        protected override void _onWndInitDone()
        {
            // The lists are created here so a RefreshList call with null has a list to clear;
            // RefreshList therefore needs init to have run first.
            _m_lPlayerList = new List<LeaderBoardPlayerInfo>();
            _m_lGuildList = new List<LeaderBoardGuildInfo>();
            _m_lArenaList = new List<GC2GS.GC2GS_Arena1OpponestInfo>();
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
            
        }

        protected override void _onReset()
        {
            // The null checks cover a reset that runs after _onDiscard has set the lists to null.
            if (_m_lPlayerList != null)
            {
                _m_lPlayerList.Clear();
            }
            
            if (_m_lGuildList != null)
            {
                _m_lGuildList.Clear();
            }
            
            if (_m_lArenaList != null)
            {
                _m_lArenaList.Clear();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_lPlayerList != null)
            {
                _m_lPlayerList.Clear();
                _m_lPlayerList = null;
            }
            
            if (_m_lGuildList != null)
            {
                _m_lGuildList.Clear();
                _m_lGuildList = null;
            }
            
            if (_m_lArenaList != null)
            {
                _m_lArenaList.Clear();
                _m_lArenaList = null;
            }
        }

        /// <summary>
        /// A non-null list replaces the stored one by reference; null empties the current list,
        /// giving a count of 0.
        /// </summary>
        public void RefreshList(List<LeaderBoardPlayerInfo> _info)
        {
            _m_vGridType = LeaderBoardType.Player;
            if (_info != null)
            {
                _m_lPlayerList = _info;    
            }
            else
            {
                _m_lPlayerList.Clear();
            }
            setItemCount(_m_lPlayerList.Count);
            // A false flag is a one-time request to keep the scroll position. It is reset to true
            // here, so a player refresh followed by a guild refresh skips the first scroll and
            // performs the second.
            if (!OtherPlayerCityBuildingMgr.instance.needRefreshTop)
            {
                OtherPlayerCityBuildingMgr.instance.needRefreshTop = true;
                return;
            }
            // Reached only while the flag is true, which returns the view to the first row after
            // new data arrives.
            moveToRealTop();
        }
        
        public void RefreshList(List<LeaderBoardGuildInfo> _info)
        {
            // Same flow as the player overload, for guild entries.
            _m_vGridType = LeaderBoardType.Guild;
            if (_info != null)
            {
                _m_lGuildList = _info;    
            }
            else
            {
                _m_lGuildList.Clear();
            }
            setItemCount(_m_lGuildList.Count);
            if (!OtherPlayerCityBuildingMgr.instance.needRefreshTop)
            {
                OtherPlayerCityBuildingMgr.instance.needRefreshTop = true;
                return;
            }
            moveToRealTop();
        }

        public void RefreshList(List<GC2GS.GC2GS_Arena1OpponestInfo> _info)
        {
            // Same flow as the player overload, for arena opponent entries.
            _m_vGridType = LeaderBoardType.Arena;
            if (_info != null)
            {
                _m_lArenaList = _info;    
            }
            else
            {
                _m_lArenaList.Clear();
            }
            setItemCount(_m_lArenaList.Count);
            if (!OtherPlayerCityBuildingMgr.instance.needRefreshTop)
            {
                OtherPlayerCityBuildingMgr.instance.needRefreshTop = true;
                return;
            }
            moveToRealTop();
        }
    }
}
