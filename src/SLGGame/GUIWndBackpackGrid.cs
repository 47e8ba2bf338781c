/*
 * Shows the backpack items as a grid of cells and keeps one selection marker (`wnd.goSelect`) on
 * the chosen item. `setItemsList` stores the item list and sets the cell count, and the base grid
 * then calls `_refreshItemwnd` for each cell. Clicks and refreshes move the marker and broadcast
 * `UPDATE_ITEM_DETAILS`. The grid also listens to that message while shown and keeps the last
 * announced cell in `item`. On a merge message, if the selected reward's count has dropped to
 * zero, the grid selects the first entry again, scrolls to the top and announces the new detail
 * target.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace SLGGame
{
    public class GUIWndBackpackGrid : GarvaFen._AALUGUIBasicGridSubWnd<GUIMonoBackpackItem, GUIMonoBackpackGrid, GUIWndBackpackItem>
    {
        /// <summary>
        /// Last cell announced by an `UPDATE_ITEM_DETAILS` message, or null after a hide message; a
        /// null value marks the first refresh after opening.
        /// </summary>
        public GUIWndBackpackItem item;
        /// <summary>
        /// Set to 0 on every `setItemsList`, then to the clip length when the empty/non-empty
        /// animation plays.
        /// </summary>
        public float animTime;
        //选中的道具
        private ItemReward _m_vSelectItemReward;
        private ItemTogType _m_vLastTogType = ItemTogType.None;
        private List<ItemReward> _m_lItemDataList;
        /// <summary>
        /// Item count from the previous `setItemsList`, used only to detect a change between an
        /// empty and a non-empty list.
        /// </summary>
        private int lastItemCount;

        public GUIWndBackpackGrid(GUIMonoBackpackGrid _containerMono) : base(_containerMono)
        {

        }

        protected override GUIWndBackpackItem _createItemWnd(GUIMonoBackpackItem _itemMono)
        {
            GUIWndBackpackItem _item = new GUIWndBackpackItem(_itemMono);
            // Every created cell routes its click to `OnClick`, so selection always goes through
            // `SetSelectItem`.
            _item._m_dClickItemDelegate += OnClick;
            return _item;
        }

        protected override void _refreshItemwnd(GUIWndBackpackItem _itemWnd, int _itemIdx)
        {
            // Cells whose index is past the list end are blanked with null data and skip all
            // selection handling.
            if (_itemIdx >= _m_lItemDataList.Count)
            {
                _itemWnd.SetItemData(null,false,true,true);
                return;
            }
            _itemWnd.SetItemData(_m_lItemDataList[_itemIdx], false, true, true);
            //只有当打开界面，第一次刷新时候，才走这里
            if (item == null && _itemWnd.itemIdx != -1 && _m_lItemDataList.Count > 0)
            {
                SetSelectItem(true,_itemWnd.itemIdx);
                // Once `_onUpdateItemDetails` receives this message, `item` is no longer null, so
                // later cells take the branches below instead.
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ITEM_DETAILS,new SlgMsgItemDetails(true,_itemWnd));
            }
            //刷新界面 当前是同一个Item的时候，走这里
            else if (_m_lItemDataList[_itemIdx] == _m_vSelectItemReward)
            {
                SetSelectItem(true, _itemIdx);
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ITEM_DETAILS, new SlgMsgItemDetails(true, _itemWnd));
            }
            else if (wnd.goSelect.transform.parent == _itemWnd.wnd.transform)
            {
                SetSelectItem(false);
            }
        }

        //设置背景选中
        private void SetSelectItem(bool _show,int _index = 0)
        {
            // With an empty list the marker's visibility and the stored selection are left
            // unchanged.
            if (_m_lItemDataList.Count == 0)
            {
                return;
            }
            wnd.goSelect.SetActive(_show);
            if (_show == true)
            {
              
                _m_vSelectItemReward = _m_lItemDataList[_index];
                // Items are identified by `sid` when it is positive, otherwise by `refId`, the
                // same rule `getIndexWndItem` matches on; for example, `sid` 0 and `refId` 1001
                // give id 1001.
                long id = _m_vSelectItemReward.sid > 0 ? _m_vSelectItemReward.sid : _m_vSelectItemReward.refId;
                GUIWndBackpackItem item = getIndexWndItem(id);
                if (item != null)
                {
                    // Reparenting and zeroing `anchoredPosition` centres the marker on the cell;
                    // if no cell matches, the marker is shown but stays where it was.
                    wnd.goSelect.transform.SetParent(getIndexWndItem(id).getGameObj().transform);
                    wnd.goSelect.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                }
            }

        }
        //点击Item
        private void OnClick(GUIWndBackpackItem _item)
        {
            SetSelectItem(true, _item.itemIdx);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ITEM_DETAILS, new SlgMsgItemDetails(true, _item));
        }

        protected override void _onShowWnd()
        {
            // Registered on show and removed in `_onHideWnd`, so the handlers run only while the
            // grid is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ITEM_DETAILS, _onUpdateItemDetails);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ITEM_MERGE, _onItemMerge);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ITEM_DETAILS, _onUpdateItemDetails);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ITEM_MERGE, _onItemMerge);
        }

        protected override void _onReset()
        {
            // `lastItemCount` is kept, so the next `setItemsList` still compares against the count
            // from before the reset.
            _m_lItemDataList.Clear();
            _m_vLastTogType = ItemTogType.None;
        }

        protected override void _onDiscard()
        {
            // The list is null from here until `_onWndInitDone` creates a new one.
            _m_lItemDataList = null;
            _m_vLastTogType = ItemTogType.None;
        }

        protected override void _onWndInitDone()
        {
            _m_lItemDataList = new List<ItemReward>();
        }

        public void setItemsList(ItemTogType _type, List<ItemReward> _recordInfoList)
        {
            if (_recordInfoList == null)
            {
                return;
            }
            animTime = 0;
            // The animation plays only when the list changes between empty and non-empty: 0→5
            // plays forward, 5→0 plays in reverse, and 3→5 plays nothing.
            if (lastItemCount != _recordInfoList.Count)
            {
                if (lastItemCount == 0 && _recordInfoList.Count > 0)
                {
                    PlayAnimation(true);
                }
                if (lastItemCount > 0 && _recordInfoList.Count == 0)
                {
                    PlayAnimation(false);
                }
            }
            // The caller's list is kept by reference, so later changes to it show up on the next
            // cell refresh.
            _m_lItemDataList = _recordInfoList;
            lastItemCount = _recordInfoList.Count;

            _m_vLastTogType = _type;
            if (_m_lItemDataList == null)
            {
                setItemCount(0);
            }
            else
            {
                setItemCount(_m_lItemDataList.Count);
            }
        }

        public GUIWndBackpackItem getIndexWndItem(long _id)
        {
            // Finds the first cell whose reward matches `_id` under the sid-else-refId rule; it
            // returns null when no cell matches.
            return getFirstItemWnd(_item => _item.ItemRewardData.sid > 0 ? _item.ItemRewardData.sid == _id : _item.ItemRewardData.refId == _id);
        }

        private void _onUpdateItemDetails(object _objs)
        {
            SlgMsgItemDetails _param = (SlgMsgItemDetails)_objs;
            bool _isShow = _param.isShow;
            // A hide message clears `item`, so the next refresh counts as a first refresh again.
            if (!_isShow)
            {
                item = null;
                return;
            }
            item = _param.item;
        }

        private void _onItemMerge(object _objs)
        {
            // Acts only when a merge has used up the selected reward, so its count is zero.
            if (_m_vSelectItemReward != null && _m_vSelectItemReward.count == 0)
            {
                SetSelectItem(true, 0);
                moveToTop();
                forceRefreshAllItem();
                // If the list is empty, `SetSelectItem` did nothing, so the selection is cleared
                // here and the details panel is told to hide.
                if (_m_lItemDataList.Count == 0)
                {
                    _m_vSelectItemReward = null;
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ITEM_DETAILS, new SlgMsgItemDetails(false, null));
                }
                else
                {
                    // `_m_vSelectItemReward` now holds entry 0, so the details switch to that
                    // entry's cell.
                    long _id = _m_vSelectItemReward.sid > 0 ? _m_vSelectItemReward.sid : _m_vSelectItemReward.refId;
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ITEM_DETAILS, new SlgMsgItemDetails(true, getIndexWndItem(_id)));
                }
            }
        }

        private void PlayAnimation(bool _show)
        {
            if (_show)
            {
                wnd.animation["Win_BackpackOne"].speed = 1.0f;
                // Forward play starts from time 0 at normal speed.
                wnd.animation["Win_BackpackOne"].time = 0.0f;
                wnd.animation.Play("Win_BackpackOne");
            }
            else
            {
                wnd.animation["Win_BackpackOne"].speed = -1.0f;
                // Reverse play starts at the clip's end with speed -1, so the clip runs back to
                // its start.
                wnd.animation["Win_BackpackOne"].time = wnd.animation["Win_BackpackOne"].length;
                wnd.animation.Play("Win_BackpackOne");
            }
            animTime = wnd.animation["Win_BackpackOne"].length;
        }
    }//end class GUIWndBackpackGrid
}//end namespace SLGGame
