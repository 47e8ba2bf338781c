/*
 * Grid of reward items used by the gift details window and the monthly card popups. Callers pass
 * parallel id and count lists to InitData, which stores them and sets the item count. The base
 * grid then calls _refreshItemwnd for each slot, which forwards the matching pair to that slot.
 * The lists are held by reference, so later changes made by the caller show up on the next
 * refresh.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    // 礼包奖励道具格子容器
    public class GuiWndRechargeGiftBagDetailsGrid : _AALUGUIBasicGridSubWnd<GuiMonoRechargeGiftBagDetailsGridItem, GuiMonoRechargeGiftBagDetailsGrid, GuiWndRechargeGiftBagDetailsGridItem>
    {
        /// <summary>道具id与数量，按下标一一对应</summary>
        private List<int> ids = new List<int>();
        private List<int> nums = new List<int>();
        /// <summary>
        /// These defaults apply until InitData replaces them.
        /// </summary>
        private bool showNumber = true;
        private bool showName = false;

        public GuiWndRechargeGiftBagDetailsGrid(GuiMonoRechargeGiftBagDetailsGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GuiWndRechargeGiftBagDetailsGridItem _createItemWnd(GuiMonoRechargeGiftBagDetailsGridItem _itemMono)
        {
            return new GuiWndRechargeGiftBagDetailsGridItem(_itemMono);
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

        protected override void _refreshItemwnd(GuiWndRechargeGiftBagDetailsGridItem _itemWnd, int _itemIdx)
        {
            // Slots past the end of ids are left as they are.
            if (_itemIdx >= ids.Count)
            {
                return;
            }
            _itemWnd.SetItemInfo(ids[_itemIdx], nums[_itemIdx], showNumber, showName);
        }

        /// <summary>
        /// 显示一组奖励道具：_ids 与 _nums 按下标对应
        /// </summary>
        public void InitData(List<int> _ids, List<int> _nums, bool _showNumber, bool _showName)
        {
            ids = _ids;
            nums = _nums;
            showNumber = _showNumber;
            showName = _showName;
            // The slot count follows ids.Count, so nums must be at least as long as ids.
            setInitItemCount(ids.Count);
        }
    }
}
