/*
 * Fills the diamond gift tab. One slot wrapper is built per slot object in the mono's list at
 * init. OpenWnd then binds gifts to slots by index and hides the leftover slots, so the slot count
 * fixed by the mono caps how many gifts can appear.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    // 钻石礼包：每个礼包一格，多出的格子隐藏
    public class GuiWndSubDiamondGift : _ATALBasicUISubWnd<GuiMonoSubDiamondGift>
    {
        /// <summary>
        /// Built once in _onWndInitDone and emptied in _onDiscard; OpenWnd only shows, hides and
        /// rebinds these wrappers, never adds or removes them.
        /// </summary>
        private List<GuiWndRechargeGiftDiamonItem> diamondItems = new List<GuiWndRechargeGiftDiamonItem>();

        public GuiWndSubDiamondGift(GuiMonoSubDiamondGift _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd || wnd.diamondItemList == null)
            {
                return;
            }
            for (int i = 0; i < wnd.diamondItemList.Length; i++)
            {
                diamondItems.Add(new GuiWndRechargeGiftDiamonItem(wnd.diamondItemList[i]));
            }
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
            for (int i = 0; i < diamondItems.Count; i++)
            {
                diamondItems[i].discard();
            }
            diamondItems.Clear();
        }

        public void OpenWnd(List<GC2GS.GC2GS_GiftInfo> _gifts)
        {
            showWnd();
            for (int i = 0; i < diamondItems.Count; i++)
            {
                // Example: with 5 slots and 3 gifts, slots 0 to 2 get gifts 0 to 2 and slots 3 and
                // 4 hide; a sixth gift with 5 slots is not shown.
                if (i < _gifts.Count)
                {
                    diamondItems[i].showWnd();
                    diamondItems[i].setDiamondBagInfo(_gifts[i]);
                }
                else
                {
                    diamondItems[i].hideWnd();
                }
            }
        }
    }
}
