/*
 * Fills a grid with one astrology team item per row of AstrologyTypeDocTable, each initialized
 * with that row's Id. The item list is created when window init completes and set to null on
 * discard, so InitializeList only works between those two points.
 */
using GarvaFen;
using SLGGame.RefData;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndTeamAstrologyGrid : _ATALUGUISubWndBasicContainer<GUIMonoAstrologyTeamItem, GUIMonoTeamAstrologyGrid, GUIWndAstrologyTeamItem>
    {
        private List<GUIWndAstrologyTeamItem> _m_ItemList;

        public GUIWndTeamAstrologyGrid(GUIMonoTeamAstrologyGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GUIWndAstrologyTeamItem _createItemWnd(GUIMonoAstrologyTeamItem _itemMono)
        {
            GUIWndAstrologyTeamItem Item = new GUIWndAstrologyTeamItem(_itemMono);
            return Item;
        }

        protected override void _onWndInitDone()
        {
            _m_ItemList = new List<GUIWndAstrologyTeamItem>();
        }

        protected override void _onDiscard()
        {
            _m_ItemList = null;
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }

        public void InitializeList()
        {
            // Both the local list and the container's items are emptied first, so calling this
            // again rebuilds the grid rather than appending to it.
            _m_ItemList.Clear();

            clearAll();
            for (int i = 0; i < AstrologyTypeDocTable.Count; i++)
            {
                GUIWndAstrologyTeamItem item = addItemWnd();
                // A null item skips only that table row; the index keeps advancing, so later rows
                // still pair with their own docs.
                if (item == null)
                {
                    continue;
                }
                AstrologyTypeDoc doc = AstrologyTypeDocTable.AstrologyTypeDocs(i);
                item.Initialize(doc.Id);
                _m_ItemList.Add(item);
            }
        }
    }
}
