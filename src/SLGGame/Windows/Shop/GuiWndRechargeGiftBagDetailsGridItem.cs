/*
 * Wraps a GUIWndBackpackItem as one reward slot. SetItemInfo builds an ItemReward from the id and
 * count and shows it, and tapping the slot opens the item tooltip. The backpack item only exists
 * when the mono and its item reference are present; otherwise SetItemInfo does nothing.
 */
using GarvaFen;

namespace SLGGame
{
    // 礼包奖励道具
    public class GuiWndRechargeGiftBagDetailsGridItem : _ATALUGUIBasicGridItemWnd<GuiMonoRechargeGiftBagDetailsGridItem>
    {
        private GUIWndBackpackItem item;

        public GuiWndRechargeGiftBagDetailsGridItem(GuiMonoRechargeGiftBagDetailsGridItem _wnd) : base(_wnd)
        {
        }

        protected override void _onDiscard()
        {
            if (item != null)
            {
                item.discard();
                item = null;
            }
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (item != null)
            {
                // Reset is forwarded to the wrapped backpack item.
                item.resetWnd();
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd || null == wnd.item)
            {
                return;
            }
            item = new GUIWndBackpackItem(wnd.item);
            // 点击道具显示道具说明
            item._m_dClickItemDelegate = OnClickItem;
        }

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }

        public void SetItemInfo(int _itemId, int _num, bool _showNumber, bool _showName)
        {
            if (item == null)
            {
                return;
            }
            // SetItemData takes the name flag before the number flag, the reverse of this method's
            // parameters.
            item.SetItemData(new ItemReward(_itemId, _num), _showName, _showNumber);
            item.showWnd();
        }
    }
}
