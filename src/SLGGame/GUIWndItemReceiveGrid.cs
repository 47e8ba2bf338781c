/*
 * Fills a container of backpack item cells from a reward list. Cells are created only when needed
 * and are cached by index in _m_lItemWndList, which exists between init and discard. SetItemList
 * shows the cells and queues hero rewards for the first-acquisition window, stepping through the
 * queue with ShowHeroNext on each click of that window. SetDrawItemList fills the cells but leaves
 * them hidden. SetItemFirstDrop toggles per-cell markers. Clicking any cell opens a tooltip above
 * it.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;
using System;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIWndItemReceiveGrid : GarvaFen._ATALUGUISubWndBasicContainer<GUIMonoBackpackItem, GUIMonoItemReceiveGrid, GUIWndBackpackItem>
    {
        public GUIWndItemReceiveGrid(GUIMonoItemReceiveGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GUIWndBackpackItem _createItemWnd(GUIMonoBackpackItem _itemMono)
        {
            return new GUIWndBackpackItem(_itemMono);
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
            if (_m_lItemWndList != null)
            {
                for (int i = 0; i < _m_lItemWndList.Count; i++)
                {
                    _m_lItemWndList[i].discard();
                }
                _m_lItemWndList.Clear();
                _m_lItemWndList = null;
            }
        }

        protected override void _onWndInitDone()
        {
            if (wnd == null)
            {
                return;
            }
            // The list is created only when a view exists, and the Set methods index into it, so
            // they need init to have run.
            _m_lItemWndList = new List<GUIWndBackpackItem>();
        }

        /// <summary>
        /// Hero, hero card and hero card shard tooltips are keyed by the item id alone. Every other
        /// type passes the whole reward record.
        /// </summary>
        private void OnClick(GUIWndBackpackItem _item)
        {
            if (_item.ItemData.itemRef.ItemType == RefData.EnumItemType.Hero 
                || _item.ItemData.itemRef.ItemType == RefData.EnumItemType.HeroCard
                || _item.ItemData.itemRef.ItemType == RefData.EnumItemType.HeroCardShard)
            {
                ItemToolTips.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData.itemRef.Id);
            }
            else
            {
                ItemToolTips.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData);
            }
            
        }

        #region Function
        /// <summary>
        /// Cells are reused by position, and new ones are added only past the cached count.
        /// Example: with 3 cached cells and 5 rewards, 2 cells are added and all 5 are shown. A
        /// later call with 2 rewards refills cells 0 and 1 and hides cells 2 to 4.
        /// </summary>
        public void SetItemList(List<ItemReward> _itemInfoList, bool _showName = true, bool _showNumber = true)
        {
            // The hero queue starts fresh on each call.
            needShowHeroIdList.Clear();
            GUIWndBackpackItem _itemGird = null;
            for (int i = 0; i < _itemInfoList.Count; i++)
            {
                if (i >= _m_lItemWndList.Count)
                {
                    _itemGird = addItemWnd();
                    // When no cell can be created, this reward is skipped and the cache does not
                    // grow.
                    if (_itemGird == null)
                    {
                        continue;
                    }
                    _m_lItemWndList.Add(_itemGird);
                }
                _itemGird = _m_lItemWndList[i];
                _itemGird.SetItemData(_itemInfoList[i], _showName, _showNumber);

                // Removing the handler before adding it keeps exactly one subscription on a reused
                // cell.
                _itemGird._m_dClickItemDelegate -= OnClick;
                _itemGird._m_dClickItemDelegate += OnClick;

                _itemGird.showWnd();

                var item = _itemInfoList[i];
                // A HeroCard is queued only when its count is -1. A Hero is queued regardless of
                // count.
                if (item.itemType == RefData.EnumItemType.Hero 
                    || (item.itemType == RefData.EnumItemType.HeroCard && _itemInfoList[i].count == -1))
                {
                    needShowHeroIdList.Add(item.refId);
                }
            }

            // Only the first hero is opened here. The rest follow one per click through
            // ShowHeroNext.
            if (needShowHeroIdList.Count > 0)
            {
                GUIWndFirstAcquisitionHero.instance.OpenWnd(needShowHeroIdList[0]);
                GUIWndFirstAcquisitionHero.instance._m_dClickWndDelegate = ShowHeroNext;
            }


            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++) {
                _m_lItemWndList[i].hideWnd();
            }
        }

        private List<int> needShowHeroIdList = new List<int>();

        /// <summary>
        /// Drops the id just shown and opens the next one. When the queue is empty it unhooks
        /// itself. Example: queue [a, b] opens a, the first click opens b, and the second click
        /// empties the queue and clears the delegate.
        /// </summary>
        private void ShowHeroNext()
        {
            needShowHeroIdList.RemoveAt(0);
            if (needShowHeroIdList.Count > 0)
            {
                GUIWndFirstAcquisitionHero.instance.OpenWnd(needShowHeroIdList[0]);
                GUIWndFirstAcquisitionHero.instance._m_dClickWndDelegate = ShowHeroNext;
            }
            else
            {
                GUIWndFirstAcquisitionHero.instance._m_dClickWndDelegate = null;
            }
        }

        /// <summary>
        /// Uses the same reuse and trailing-hide logic as SetItemList. It does not pass name or
        /// number flags and does not queue heroes. Every filled cell is left hidden for the caller
        /// to reveal.
        /// </summary>
        public void SetDrawItemList(List<ItemReward> _itemInfoList)
        {
            GUIWndBackpackItem _itemGird = null;
            for (int i = 0; i < _itemInfoList.Count; i++)
            {
                if (i >= _m_lItemWndList.Count)
                {
                    _itemGird = addItemWnd();
                    if (_itemGird == null)
                    {
                        continue;
                    }
                    _m_lItemWndList.Add(_itemGird);
                }
                _itemGird = _m_lItemWndList[i];
                _itemGird.SetItemData(_itemInfoList[i]);

                _itemGird._m_dClickItemDelegate -= OnClick;
                _itemGird._m_dClickItemDelegate += OnClick;

                _itemGird.hideWnd();
            }

            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++) {
                _m_lItemWndList[i].hideWnd();
            }
        }

        /// <summary>
        /// Cells with an index below _index show their first-drop marker and number, and the rest
        /// hide both. Example: _index 2 turns the markers on for cells 0 and 1 only.
        /// </summary>
        public void SetItemFirstDrop(int _index)
        {
            for (int i = 0; i < _m_lItemWndList.Count; i++)
            {
                ALUGUICommon.setGameObjEnable(_m_lItemWndList[i].wnd.goFirstDrop, i < _index);
                ALUGUICommon.setGameObjEnable(_m_lItemWndList[i].wnd.number, i < _index);
            }
        }
        #endregion

        #region Wnd Data

        private List<GUIWndBackpackItem> _m_lItemWndList;

        /// <summary>
        /// Returns the live cache itself, so callers see later changes.
        /// </summary>
        public List<GUIWndBackpackItem> ItemWndList { get { return _m_lItemWndList; } }

        #endregion
    }
}
