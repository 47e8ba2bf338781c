/*
 * Shows the city's list of upgradable buildings, taken from
 * CityBuildModel.instance.canUpgradeList, as a grid of GuiWndBuildingListItem rows, and keeps one
 * of them highlighted as the current choice. InitData loads the list, selects the entry at the
 * given index and reports it through the passed callback. A row click reaches _onClickItem, which
 * calls itemCallback and then itemSelectCallback, which defaults to _onSelectItem and moves the
 * highlight. While the grid is shown, a once-per-second timer message refreshes every row's
 * countdown.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiWndBuildingListGird : _AALUGUIBasicGridSubWnd<GuiMonoBuildingListItem, GuiMonoBuildingListGrid, GuiWndBuildingListItem>
    {
        /// <summary>
        /// Uid of the highlighted building; a click on the row with this uid is ignored, and only
        /// the row whose uid matches it gets the selected mark.
        /// </summary>
        long skipId;
        public List<GuiWndBuildingListItem> itemList;

        public Action<BaseBuildingModel> itemCallback;
        public Action<long> itemSelectCallback;

        List<BaseBuildingModel> infoList;

        public GuiWndBuildingListGird(GuiMonoBuildingListGrid _containerMono) : base(_containerMono)
        {
            itemList = new List<GuiWndBuildingListItem>();
        }

        protected override GuiWndBuildingListItem _createItemWnd(GuiMonoBuildingListItem _itemMono)
        {
            return new GuiWndBuildingListItem(_itemMono) { itemCallback = _onClickItem };
        }

        protected override void _onDiscard()
        {
            itemSelectCallback = null;
            itemCallback = null;
        }

        protected override void _onHideWnd()
        {
            // Pairs with the registration in _onShowWnd, so the per-second refresh runs only while
            // the grid is visible.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            // Default selection handler, so a click both notifies itemCallback and moves the
            // highlight; callers may replace it after init.
            itemSelectCallback = _onSelectItem;

        }

        protected override void _refreshItemwnd(GuiWndBuildingListItem _itemWnd, Int32 _itemIdx)
        {
            if (infoList == null)
            {
                return;
            }
            if (_itemIdx >= infoList.Count)
            {
                // SetItemInfo returns at once on null, so a row past the end of the list keeps
                // whatever it showed before.
                _itemWnd.SetItemInfo(null);
                return;
            }
            var info = infoList[_itemIdx];
            _itemWnd.SetItemInfo(info);
            
            _itemWnd._onSelectItemBtn( info.BuildingUid == skipId );
        }

        protected void _refreshItemUpdate(GuiWndBuildingListItem _itemWnd, Int32 _itemIdx)
        {
            if (_itemWnd == null || infoList == null)
            {
                return;
            }
            
            _itemWnd._update();
        }

        protected void _refreshSelectItem(GuiWndBuildingListItem _itemWnd, Int32 _itemIdx)
        {
            if (_itemWnd == null || infoList == null || _itemIdx >= infoList.Count)
            {
                return;
            }
            
            _itemWnd._onSelectItemBtn( infoList[_itemIdx].BuildingUid == skipId);
        }

        public void InitData(Action<BaseBuildingModel> _callBack, int index)
        {
             infoList = CityBuildModel.instance.canUpgradeList;
            InitAllItem(_callBack,index);
        }

        private void InitAllItem(Action<BaseBuildingModel> _callBack, int index)
        {
            if (infoList == null)
            {
                setInitItemCount(0);
            }
            else
            {
                // With index 2 and a list of five, the third building is highlighted, five rows
                // are created, and the callback gets that third model.
                skipId = infoList[index].BuildingUid;
                setInitItemCount(infoList.Count);
                _callBack?.Invoke(infoList[index]);
            }
        }

        void _update(object _objs)
        {
            refreshAllItem(_refreshItemUpdate);
        }

        void _onSelectItem(long uid)
        {
            skipId = uid;
            refreshAllItem(_refreshSelectItem);
        }

        void _onClickItem(BaseBuildingModel model)
        {
            if (model.BuildingUid == skipId)
            {
                return;
            }

            // itemCallback runs before the selection handler, so skipId still holds the previous
            // uid during that callback.
            itemCallback?.Invoke(model);
            itemSelectCallback?.Invoke(model.BuildingUid);
        }


    }
}
