/*
 * Shows a list of gift offers plus a once-per-day reward button. Init binds the button click and
 * wraps the view's gift grid in a GuiWndSubRechargeGiftGrid controller. Each time the window is
 * shown, the button and its claimed marker are switched by RechargeGiftMgr's claimed flag. OpenWnd
 * fills the grid or shows the empty placeholder.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    // 每日礼包
    public class GuiWndSubRechargeGift : _ATALBasicUISubWnd<GuiMonoSubRechargeGift>
    {
        #region member fields

        private GuiWndSubRechargeGiftGrid giftGrid;

        #endregion

        #region constructors

        /// <summary>
        /// 构造方法(wnd可能为空)
        /// </summary>
        public GuiWndSubRechargeGift(GuiMonoSubRechargeGift _wnd) : base(_wnd)
        {
        }

        #endregion

        #region overrides

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            // Binding and grid creation both depend on wnd, so without a view neither the button
            // nor giftGrid exists.
            ALUGUICommon.combineBtnClick(wnd.dayRewardBtn, onClickDayRewardBtn);

            giftGrid = new GuiWndSubRechargeGiftGrid(wnd.giftGrid);
        }

        protected override void _onShowWnd()
        {
            // Refreshed on every show so the button reflects any claim made while the window was
            // hidden.
            RefreshDayRewardBtn();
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

        #region Ui event

        private void onClickDayRewardBtn(GameObject _obj)
        {
            // Only sends the claim request; the button is switched only when RefreshDayRewardBtn
            // runs again.
            WCGGSClientListener.instance.sendMesByLog(Writer_030_GiftOp.make_005_GainDailyLimitGift());
        }

        #endregion

        #region Ui method

        public void OpenWnd(List<GC2GS.GC2GS_GiftInfo> _gifts)
        {
            // _gifts must be non-null; an empty list opens the window with the grid hidden and
            // nullGo enabled.
            if (_gifts.Count == 0)
            {
                showWnd();
                giftGrid.hideWnd();
                ALUGUICommon.setGameObjEnable(wnd.nullGo, true);
                return;
            }
            ALUGUICommon.setGameObjEnable(wnd.nullGo, false);
            giftGrid.showWnd();
            giftGrid.InitData(_gifts);
            showWnd();
        }

        /// <summary>
        /// Public so other code can refresh the button state without reopening the window.
        /// </summary>
        public void RefreshDayRewardBtn()
        {
            // The two objects are always in opposite states: if the reward is claimed, only
            // dayRewardGetGo is visible; otherwise only dayRewardBtn is.
            ALUGUICommon.setGameObjEnable(wnd.dayRewardBtn, !Singleton<RechargeGiftMgr>.instance.IsGetRechargeDailyReward);
            ALUGUICommon.setGameObjEnable(wnd.dayRewardGetGo, Singleton<RechargeGiftMgr>.instance.IsGetRechargeDailyReward);
        }

        #endregion

    }

}
