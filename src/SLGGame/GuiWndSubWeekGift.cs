/*
 * Shows a list of gift offers, or an empty-state placeholder when there are none. _onWndInitDone
 * wraps the view's gift grid in a GuiWndSubRechargeGiftGrid controller, and _onDiscard releases
 * it. OpenWnd either fills that grid or hides it and enables nullGo.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
    // 周礼包
    public class GuiWndSubWeekGift : _ATALBasicUISubWnd<GuiMonoSubWeekGift>
    {
        #region member fields

        private GuiWndSubRechargeGiftGrid giftGrid;

        #endregion

        #region constructors

        /// <summary>
        /// 构造方法(wnd可能为空)
        /// </summary>
        public GuiWndSubWeekGift(GuiMonoSubWeekGift _wnd) : base(_wnd)
        {
        }

        #endregion

        #region overrides

        protected override void _onWndInitDone()
        {
            // Without a view, giftGrid stays null, so OpenWnd may only be called on an instance
            // built with a non-null view.
            if (null == wnd)
            {
                return;
            }
            giftGrid = new GuiWndSubRechargeGiftGrid(wnd.giftGrid);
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
            if (giftGrid != null)
            {
                giftGrid.discard();
                giftGrid = null;
            }
        }
        #endregion

        public void OpenWnd(List<GC2GS.GC2GS_GiftInfo> _gifts)
        {
            // _gifts must be non-null. An empty list still opens the window, but with the grid
            // hidden and the nullGo placeholder shown.
            if (_gifts.Count == 0)
            {
                showWnd();
                giftGrid.hideWnd();
                ALUGUICommon.setGameObjEnable(wnd.nullGo, true);
                return;
            }
            // The placeholder is turned off and the grid shown before InitData sets the item count
            // from the list.
            ALUGUICommon.setGameObjEnable(wnd.nullGo, false);
            giftGrid.showWnd();
            giftGrid.InitData(_gifts);
            showWnd();
        }

    }
}
