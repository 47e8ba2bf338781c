/*
 * Keeps a pool of shop item windows in step with a list of goods. The pool list is created in
 * _onWndInitDone. RefreshContainer walks the goods list, asks the base container for a new item
 * window through addItemWnd only when the pool is too short, fills and shows one window per goods
 * entry, hides any surplus windows, and then calls moveToTop. Hiding the container hides every
 * pooled item, while reset and discard drop the list's contents.
 */
using System;
using SLGGame.RefData;
using System.Collections.Generic;

namespace SLGGame
{
    public class GUIWndShopContainer : GarvaFen._ATALUGUISubWndBasicContainer<GUIMonoShopItem, GUIMonoShopContainer, GUIWndShopItem>
    {
        /// <summary>
        /// The pooled item windows, indexed in the same order as the last goods list passed to
        /// RefreshContainer; it stays null until _onWndInitDone runs and becomes null again after
        /// discard.
        /// </summary>
        private List<GUIWndShopItem> _m_vShopItemList;
        public GUIWndShopContainer(GUIMonoShopContainer _containerMono) : base(_containerMono)
        {
        }
        
        public List<GUIWndShopItem> ItemList { get { return _m_vShopItemList; } } 

        protected override GUIWndShopItem _createItemWnd(GUIMonoShopItem _itemMono)
        {
            return new GUIWndShopItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
            _m_vShopItemList = new List<GUIWndShopItem>();
        }

        protected override void _onShowWnd()
        {
        } 

        protected override void _onHideWnd()
        {
            if (null != _m_vShopItemList)
            {
                // Each item is hidden on its own so that the message handlers it registered while
                // shown are unregistered too.
                for (int i = 0; i < _m_vShopItemList.Count; ++i)
                {
                    _m_vShopItemList[i].hideWnd();
                }
            }
        }

        protected override void _onReset()
        {
            if (null != _m_vShopItemList)
            {
                _m_vShopItemList.Clear();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_vShopItemList)
            {
                _m_vShopItemList.Clear();
            }
                
            _m_vShopItemList = null;
        } 

        /// <summary>
        /// Example: with 5 pooled windows and 3 goods, windows 0–2 are refreshed and shown and
        /// windows 3–4 are hidden. With 7 goods, two windows are added first. A null list leaves
        /// everything as it was.
        /// </summary>
        public void RefreshContainer(List<GoodsInfo> _list)
        {
            if (_list == null)
            {
                return;
            }

            for (int i = 0; i < _list.Count; i++)
            {
                // The pool only grows when the index passes its end, so existing windows are
                // reused rather than recreated.
                if (_m_vShopItemList.Count <= i)
                {
                    _m_vShopItemList.Add(this.addItemWnd());
                }
                _m_vShopItemList[i].RefreshItem(_list[i]);
                _m_vShopItemList[i].showWnd();
            }

            // This starts at the new list length so that windows left over from a longer earlier
            // list are hidden.
            for (int i = _list.Count; i < _m_vShopItemList.Count; i++)
            {
                _m_vShopItemList[i].hideWnd();
            }

            moveToTop();
        }
    }
}
