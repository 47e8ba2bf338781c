/*
 * Keeps a growing pool of bookmark row windows and fills them from a list of bookmark infos.
 * SetItemList reuses existing rows in order, adds rows only when the list is longer than the pool,
 * and hides the surplus. The pool is created in _onWndInitDone, so SetItemList can only run after
 * initialisation.
 */
using System.Collections.Generic;
using GC2GS;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndBookmarksViewGrid : _ATALUGUISubWndBasicContainer<GUIMonoBookmarksViewObj,
        GUIMonoBookmarksViewGrid,
        GUIWndBookmarksViewObj>
    {
        /// <summary>
        /// Rows are never removed; the pool only grows, and unused rows are hidden.
        /// </summary>
        private List<GUIWndBookmarksViewObj> _m_lItemWndList;
        public GUIWndBookmarksViewGrid(GUIMonoBookmarksViewGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GUIWndBookmarksViewObj _createItemWnd(GUIMonoBookmarksViewObj _itemMono)
        {
            return new GUIWndBookmarksViewObj(_itemMono);
        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {

        }

        protected override void _onWndInitDone()
        {
            if (wnd == null) return;

            _m_lItemWndList = new List<GUIWndBookmarksViewObj>();
        }

        public void SetItemList(List<GC2GS_BookmarkInfo> _itemInfoList)
        {
            GUIWndBookmarksViewObj wnd = null;
            for (int i = 0; i < _itemInfoList.Count; i++)
            {
                // New rows are created only past the pool's end, so repeated refreshes reuse the
                // same row objects.
                if (i >= _m_lItemWndList.Count)
                {
                    wnd = addItemWnd();
                    if (wnd == null)
                    {
                        continue;
                    }
                    _m_lItemWndList.Add(wnd);
                }

                wnd = _m_lItemWndList[i];

                wnd.SetItemData(_itemInfoList[i]);

                wnd.showWnd();
            }
            // For example, with a pool of 5 rows and 3 entries, rows 0–2 get data and are shown,
            // and rows 3–4 are hidden.
            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }
    }
}
