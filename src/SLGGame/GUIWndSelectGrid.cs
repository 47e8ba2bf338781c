/*
 * Lists recyclable items and enforces the selection limits. Hero rebirth allows one hero, stored
 * in GUIWndBuildingRecycle.selectHero; the other types allow up to five, kept in the recycle
 * window's selectItems list. setItemsList must run before the grid draws or handles clicks,
 * because it binds the data list, the selection list and the recycle type that the other methods
 * read. Clicks come in through OnClick, which checks IsCanSelect, updates the selection and
 * refreshes the "n/max" counter; _refreshItemwnd marks cells whose item is already picked. Heroes
 * are matched by refId, other items by sid.
 */
using System;
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndSelectGrid : _AALUGUIBasicGridSubWnd<GUIMonoSelectItem, GUIMonoSelectGrid, GUIWndSelectItem>
    {
        /// <summary>
        /// The cap for hero decomposition and equipment decomposition; MaxSelectNum switches to
        /// MAX_SELECT_HERO_NUM only for hero rebirth.
        /// </summary>
        private const int MAX_SELECT_ITEM_NUM = 5;
        private const int MAX_SELECT_HERO_NUM = 1;

        private List<ItemReward> _m_lItemDataList;

        private List<ItemReward> selectItems;

        private RecycleType recycleType;

        /// <summary>
        /// Holds the last FindIndex result from _refreshItemwnd; -1 means not found.
        /// </summary>
        private int idx;

        public GUIWndSelectGrid(GUIMonoSelectGrid _gridMono) : base(_gridMono) { idx = -1; }

        /// <summary>
        /// For example, HeroRebirth gives 1 and HeroDecomposition gives 5.
        /// </summary>
        private int MaxSelectNum
        {
            get
            {
                return recycleType == RecycleType.HeroRebirth ? MAX_SELECT_HERO_NUM : MAX_SELECT_ITEM_NUM;
            }
        }

        /// <summary>
        /// Reads and writes GUIWndBuildingRecycle.selectHero, so the hero pick is held outside this
        /// grid.
        /// </summary>
        private ItemReward SelectHero
        {
            get
            {
                return GUIWndBuildingRecycle.instance.selectHero;
            }
            set
            {
                GUIWndBuildingRecycle.instance.selectHero = value;
            }
        }

        protected override GUIWndSelectItem _createItemWnd(GUIMonoSelectItem _itemMono)
        {
            GUIWndSelectItem _item = new GUIWndSelectItem(_itemMono);
            // Each cell reports its clicks back through OnClick.
            _item._m_dClickItemDelegate = OnClick;
            return _item;
        }

        protected override void _refreshItemwnd(GUIWndSelectItem _itemWnd, int _itemIdx)
        {
            // Cells past the end of the data get a null item, and SetItemData returns early on
            // null.
            if (_itemIdx >= _m_lItemDataList.Count)
            {
                _itemWnd.SetItemData(null, recycleType);
                return;
            }
            _itemWnd.SetItemData(_m_lItemDataList[_itemIdx], recycleType);

            // SetItemData has already hidden the select mark through Clear, so only selected cells
            // need to turn it back on here.
            if (recycleType == RecycleType.HeroRebirth)
            {
                if (null == SelectHero)
                {
                    return;
                }
                // Hero rebirth matches by refId: a cell whose hero has the same refId as
                // selectHero is marked.
                if(SelectHero.refId== _itemWnd.wndItem.ItemRewardData.refId)
                {
                    _itemWnd.SetSelectItem(true);
                }
            }
            else
            {
                if(selectItems.Count == 0)
                {
                    return;
                }
                // Other types match by sid, so two entries with the same refId but different sid
                // are tracked separately.
                idx = selectItems.FindIndex(x => x.sid == _itemWnd.wndItem.ItemRewardData.sid);
                if (idx !=-1)
                {
                    _itemWnd.SetSelectItem(true);
                }
            }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnAutoSelect, OnClickAutoSelect);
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

        void OnClickAutoSelect(GameObject _go)
        {
            // Replaces the current picks with the first MaxSelectNum entries in list order; with 3
            // entries and a cap of 5 it picks all 3. setItemsList hides this button for hero
            // rebirth.
            selectItems.Clear();
            for (int i = 0; i < MaxSelectNum; i++)
            {
                if (i < _m_lItemDataList.Count)
                {
                    selectItems.Add(_m_lItemDataList[i]);
                }
            }
            SetSelectNum();
            // Redraws every cell so the new marks show.
            forceRefreshAllItem();
            moveToTop();
        }

        private void OnClick(ItemReward _item, bool _isSelect)
        {
            // Clicks on items that cannot be selected are dropped; the item window runs the same
            // check before it flips its own state.
            if(!IsCanSelect(_item))
            {
                return;
            }
            if (_isSelect)
            {
                if (recycleType == RecycleType.HeroRebirth)
                {
                    SelectHero = _item;
                }
                else if (!selectItems.Contains(_item))
                {
                    selectItems.Add(_item);
                }
            }
            else
            {
                if (recycleType == RecycleType.HeroRebirth)
                {
                    SelectHero = null;
                }
                else
                {
                    // Deselecting removes every entry with that sid.
                    selectItems.RemoveAll(x => x.sid == _item.sid);
                }
            }
            SetSelectNum();
        }

        /// <summary>
        /// For hero rebirth, this is true when no hero is picked or the item has the picked hero's
        /// refId. For other types, it is true when the item is already picked (so it can be
        /// unpicked) or fewer than MaxSelectNum are picked. For example, 4 of 5 allows one more
        /// pick, while 5 of 5 allows only unpicking.
        /// </summary>
        public bool IsCanSelect(ItemReward _item)
        {
            if(recycleType == RecycleType.HeroRebirth)
            {
                if(SelectHero != null)
                {
                    return SelectHero.refId == _item.refId;
                }
                return SelectHero == null;
            }
            else
            {
                int ret = selectItems.FindIndex(x => x.sid == _item.sid);
                if (ret >= 0)
                {
                    return true;
                }
                return selectItems.Count < MaxSelectNum;
            }
        }

        public void SetSelectNum()
        {
            if (recycleType == RecycleType.HeroRebirth)
            {
                // Shows "0/1" or "1/1" for hero rebirth.
                ALUGUICommon.setLabelTxt(wnd.txtSelectNum, StringUtil.StringBuild(SelectHero == null ? 0 : 1, "/", MaxSelectNum));
            }
            else
            {
                // For example, three picks show "3/5".
                ALUGUICommon.setLabelTxt(wnd.txtSelectNum, StringUtil.StringBuild(selectItems.Count, "/", MaxSelectNum));
            }
        }

        public void setItemsList(List<ItemReward> _recordInfoList, RecycleType _type)
        {
            // A null list leaves the previous data, selection and type in place.
            if (_recordInfoList == null)
            {
                return;
            }
            _m_lItemDataList = _recordInfoList;
            // Takes the recycle window's selection list as selectItems, which the click,
            // auto-select and refresh code then read and update.
            selectItems = GUIWndBuildingRecycle.instance.selectItems;
            recycleType = _type;
            if (_m_lItemDataList == null)
            {
                setItemCount(0);
            }
            else
            {
                // One cell for each entry.
                setItemCount(_m_lItemDataList.Count);
            }
            ALUGUICommon.setGameObjEnable(wnd.btnAutoSelect, recycleType != RecycleType.HeroRebirth);
            SetSelectNum();
        }
    }
}
