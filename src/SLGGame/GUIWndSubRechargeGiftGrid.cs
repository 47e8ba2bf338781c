/*
 * Grid controller that maps a list of gift infos onto GuiWndSubRechargeGiftGridItem cells.
 * InitData stores the list and sets the item count. The base grid then asks _refreshItemwnd to
 * fill each cell by index, and _createItemWnd builds a cell controller for each item view. All
 * lifecycle hooks are empty, so the base class drives showing, hiding and discarding.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    // 每日礼包格子容器
    public class GuiWndSubRechargeGiftGrid : _AALUGUIBasicGridSubWnd<GuiMonoSubRechargeGiftGridItem, GuiMonoSubRechargeGiftGrid, GuiWndSubRechargeGiftGridItem>
    {
        #region member fields

        /// <summary>
        /// Held by reference from InitData and only read here; null until InitData has been called.
        /// </summary>
        private List<GC2GS.GC2GS_GiftInfo> gifts = null;

        #endregion

        #region constructors

        /// <summary>
        /// 构造方法(_containerMono必须不为空)
        /// </summary>
        /// <param name="_containerMono">数据容器界面</param>
        public GuiWndSubRechargeGiftGrid(GuiMonoSubRechargeGiftGrid _containerMono) : base(_containerMono)
        {
        }

        #endregion

        #region overrides

        /// <summary>
        /// Called by the base grid for each item view it needs, so each cell gets its own
        /// controller.
        /// </summary>
        protected override GuiWndSubRechargeGiftGridItem _createItemWnd(GuiMonoSubRechargeGiftGridItem _itemMono)
        {
            GuiWndSubRechargeGiftGridItem _item = new GuiWndSubRechargeGiftGridItem(_itemMono);
            return _item;
        }

        protected override void _onDiscard()
        {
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

        protected override void _onWndInitDone()
        {
        }

        /// <summary>
        /// Indices at or past the list length are skipped, so a cell beyond the data keeps its
        /// previous content.
        /// </summary>
        protected override void _refreshItemwnd(GuiWndSubRechargeGiftGridItem _itemWnd, int _itemIdx)
        {
            if (gifts.Count <= _itemIdx)
            {
                return;
            }
            // The index is passed along as well as the gift, so the cell knows its position.
            _itemWnd.setGiftBagInfo(gifts[_itemIdx], _itemIdx);
        }

        #endregion

        #region Ui Method

        /// <summary>
        /// _gifts must be non-null. For example, three gifts set the item count to 3, and cells 0
        /// to 2 each get their matching gift.
        /// </summary>
        public void InitData(List<GC2GS.GC2GS_GiftInfo> _gifts)
        {
            gifts = _gifts;
            setInitItemCount(gifts.Count);
        }

        #endregion
    }
}
