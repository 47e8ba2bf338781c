/*
 * Keeps a reusable pool of gift preview item windows that mirrors a list of ItemInfo. SetItemList
 * grows the pool through the base container's addItemWnd only when needed, fills and shows one
 * window per item, and hides the leftover windows. The pool is created at init, and reset or
 * discard clears it.
 */
using System;
using SLGGame.RefData;
using System.Collections.Generic;

namespace SLGGame
{

    public class GUIWndSpecialGiftPreviewContainer : GarvaFen._ATALUGUISubWndBasicContainer<GUIMonoSpecialGiftPreviewItem, GUIMonoSpecialGiftPreviewContainer, GUIWndSpecialGiftPreviewItem>
    {
        /// <summary>
        /// The pooled preview windows, kept in the same order as the last list passed to
        /// SetItemList.
        /// </summary>
        private List<GUIWndSpecialGiftPreviewItem> _m_vItemList;

        public GUIWndSpecialGiftPreviewContainer(GUIMonoSpecialGiftPreviewContainer _gridMono) : base(_gridMono)
        {
        }

        protected override GUIWndSpecialGiftPreviewItem _createItemWnd(GUIMonoSpecialGiftPreviewItem _itemMono)
        {
            return new GUIWndSpecialGiftPreviewItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
            _m_vItemList = new List<GUIWndSpecialGiftPreviewItem>();
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (null != _m_vItemList)
            {
                _m_vItemList.Clear();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_vItemList)
            {
                _m_vItemList.Clear();
            }

            _m_vItemList = null;
        }


        /// <summary>
        /// A null list leaves the current display as it is. Example: with 4 pooled windows and 2
        /// items, windows 0–1 are filled and windows 2–3 are hidden.
        /// </summary>
        public void SetItemList(List<ItemInfo> _list)
        {
            if (_list == null)
            {
                return;
            }

            for (int i = 0; i < _list.Count; i++)
            {
                // A new window is only added when the index passes the pool's end, so earlier
                // windows are reused.
                if (_m_vItemList.Count <= i)
                {
                    _m_vItemList.Add(this.addItemWnd());
                }
                _m_vItemList[i].InitItem(_list[i]);
                _m_vItemList[i].showWnd();
            }

            // Windows beyond the new list length are hidden so that items from a longer previous
            // gift disappear.
            for (int i = _list.Count; i < _m_vItemList.Count; i++)
            {
                _m_vItemList[i].hideWnd();
            }
        }

    }
}
