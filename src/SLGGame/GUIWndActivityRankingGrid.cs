/*
 * Adapts the shared grid base to leaderboard rows: it builds one row window per item and refreshes
 * each visible row from a stored list and the player's rank.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GarvaFen;
using System.Linq;

namespace SLGGame
{
    public class GUIWndActivityRankingGrid : _AALUGUIBasicGridSubWnd<GUIMonoActivityRankingItem, GUIMonoActivityRankingGrid, GUIWndActivityRankingItem>
    {
        public GUIWndActivityRankingGrid(GUIMonoActivityRankingGrid _gridMono)
            : base(_gridMono)
        {
        }

        protected override GUIWndActivityRankingItem _createItemWnd(GUIMonoActivityRankingItem _itemMono)
        {
            return new GUIWndActivityRankingItem(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndActivityRankingItem _itemWnd, int _itemIdx)
        {
            // Indexes past the end of the list pass null, which the row's SetData ignores, so such
            // a row keeps whatever it last showed.
            if (_itemIdx >= _m_lRankList.Count)
            {
                _itemWnd.SetData(null);
                return;
            }

            _itemWnd.SetData(_m_lRankList[_itemIdx]);
            // Called after SetData because SetData records the row's rank and sets its background,
            // which this call may then replace with the player's highlight.
            _itemWnd.SetMyRankBg(myRank);
        }

        List<LeaderBoardPlayerInfo> _m_lRankList;
        int myRank;
        protected override void _onWndInitDone()
        {
            // 初始化列表数据List
            _m_lRankList = new List<LeaderBoardPlayerInfo>();
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        /// <summary>
        /// A null list is ignored and the previous rows stay. The list is kept by reference, and
        /// goNone is shown only when the list is empty.
        /// </summary>
        public void setItemsList(List<LeaderBoardPlayerInfo> _recordInfoList, int _myRank)
        {
            if (_recordInfoList == null)
            {
                return;
            }

            _m_lRankList = _recordInfoList;
            myRank = _myRank;
            if (_m_lRankList == null)
            {
                setItemCount(0);
            }
            else
            {
                setItemCount(_m_lRankList.Count);
            }

            ALUGUICommon.setGameObjEnable(wnd.goNone, _recordInfoList.Count == 0);
        }
    }
}
