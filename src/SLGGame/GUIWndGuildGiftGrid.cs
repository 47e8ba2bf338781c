/*
 * Feeds a grid of guild gift items from a list and a category. setItemsList stores both and sets
 * the item count, and the base grid calls _refreshItemwnd for each index to hand that item its
 * gift and the category.
 */
using UnityEngine;
using System.Collections.Generic;
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndGuildGiftGrid : _AALUGUIBasicGridSubWnd<GUIMonoGuildGiftItem, GUIMonoGuildGiftGrid, GUIWndGuildGiftItem>
    {
        /// <summary>
        /// Holds the caller's list by reference, not a copy, so changes the caller makes show up on
        /// the next refresh.
        /// </summary>
        List<GuildGift> _m_lGiftList = null;

        GuildGiftEnum category;

        public GUIWndGuildGiftGrid(GUIMonoGuildGiftGrid _gridMono) : base(_gridMono)
        {
        }

        protected override GUIWndGuildGiftItem _createItemWnd(GUIMonoGuildGiftItem _itemMono)
        {
            return new GUIWndGuildGiftItem(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndGuildGiftItem _itemWnd, int _itemIdx)
        {
            // Indexes past the list get null and None; GUIWndGuildGiftItem.SetData returns early
            // on null, so such an item keeps whatever it held.
            if (_itemIdx >= _m_lGiftList.Count)
            {
                _itemWnd.SetData(null, GuildGiftEnum.None);
                return;
            }
            _itemWnd.SetData(_m_lGiftList[_itemIdx], category);
        }

        protected override void _onWndInitDone()
        {
            _m_lGiftList = new List<GuildGift>();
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

        public void setItemsList(List<GuildGift> _recordInfoList, GuildGiftEnum _category)
        {
            // A null list returns without changing the stored list, category or item count.
            if (_recordInfoList == null)
                return;
            _m_lGiftList = _recordInfoList;
            category = _category;
            if (null == _m_lGiftList)
            {
                setItemCount(0);
                return;
            }
            setItemCount(_m_lGiftList.Count);
        }




    }
}
