/*
 * Lists the title-table rows of Personal type, creating one item per row the first time it is
 * needed and later only refreshing who holds each title. _m_wItemList tracks the items created
 * through addItemWnd, and reset and discard just empty that list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 个人头衔容器(internal gui wnd)
    /// </summary>
    public class GUIWndKingdomPersonalTitleContainer : _ATALUGUISubWndBasicContainer<GUIMonoKingdomPersonalTitleItem, GUIMonoKingdomPersonalTitleContainer,
        GUIWndKingdomPersonalTitleItem>
    {
        private List<GUIWndKingdomPersonalTitleItem> _m_wItemList;

        public GUIWndKingdomPersonalTitleContainer(GUIMonoKingdomPersonalTitleContainer _containerMono) : base(_containerMono){}

        #region _ATALBasicUISubWndContainer override
        //----------------------------

        protected override GUIWndKingdomPersonalTitleItem _createItemWnd(GUIMonoKingdomPersonalTitleItem _itemMono)
        {
            return new GUIWndKingdomPersonalTitleItem(_itemMono);
        }

        /// <summary>
        /// The item list is created at init; RefreshContainer relies on it being non-null.
        /// </summary>
        protected override void _onWndInitDone()
        {
            _m_wItemList = new List<GUIWndKingdomPersonalTitleItem>();
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Emptying the list means the next RefreshContainer creates fresh items, because Count
            // falls back below i.
            if (null != _m_wItemList)
            {
                _m_wItemList.Clear();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wItemList)
            {
                _m_wItemList.Clear();
                _m_wItemList = null;
            }
        }

        #endregion


        #region Method
        public void RefreshContainer()
        {
            // Starts at 1 because row 0 is the title shown at the top of the parent window.
            for (int i = 1; i < GrandMapTitleTable.Count; i++)
            {
                GrandMapTitle _title = GrandMapTitleTable.GrandMapTitles(i);
                if (_title.Type != EnumGrandMapTitleType.Personal)
                {
                    continue;
                }
                // A row gets a new item only while fewer than i items exist, and row i always uses
                // slot i - 1. For example, with rows 1 and 2 Personal, the first call creates
                // slots 0 and 1, and later calls find Count already 2 and only refresh the
                // holders.
                if (_m_wItemList.Count < i)
                {
                    GUIWndKingdomPersonalTitleItem _item = addItemWnd();
                    _item.RefreshItem(_title);
                    _item.showWnd();
                    _m_wItemList.Add(_item);
                }
                // The holder is re-read from PlayerTitleMgr on every call, while the title data is
                // set only when the item is created.
                _m_wItemList[i - 1].RefreshPlayer(Singleton<PlayerTitleMgr>.instance.GetOwnTitlePlayer(_title.Id));
            }
            moveToTop();
        }

        #endregion
    }
}
