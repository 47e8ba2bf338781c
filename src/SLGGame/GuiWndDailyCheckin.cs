/*
 * Shows the daily check-in panel on the ADDITION layer. Its reward grid is built in _onWndInitDone
 * and is refilled from RechargeGiftMgr's seven-day reward state and count whenever the window
 * shows or RefreshUi is called. The close button leaves through OnReturn.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    public class GuiWndDailyCheckin : SLGBasicUIWnd<GuiWndDailyCheckin, GuiMonoDailyCheckin>
    {
        /// <summary>
        /// Created once in _onWndInitDone; _onShowWnd and RefreshUi call it with no null check, so
        /// they need init to have run with wnd set.
        /// </summary>
        private GuiWndDailyCheckinGrid rewardGird;

        public GuiWndDailyCheckin() : base(EALUIWndLayer.ADDITION)
        {}

        protected override string _monoAssetPath { get { return GuiMonoDailyCheckin.assetPath; } }
        protected override string _monoObjName { get { return GuiMonoDailyCheckin.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onDiscard()
        {
            if (rewardGird != null)
            {
                rewardGird.discard();
            }
            rewardGird = null;
        }

        protected override void _onHideWnd()
        {
            if (rewardGird != null)
            {
                rewardGird.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (rewardGird != null)
            {
                rewardGird.resetWnd();
            }
        }

        /// <summary>
        /// Shows the grid, then loads it with the state and count that RechargeGiftMgr holds at
        /// that moment.
        /// </summary>
        protected override void _onShowWnd()
        {
            rewardGird.showWnd();
            rewardGird.InitData(Singleton<RechargeGiftMgr>.instance.SevenDayRewardState, Singleton<RechargeGiftMgr>.instance.SevenDayCount);
        }

        protected override void _onWndInitDone()
        {
            // With no mono object, the grid and the close button are left unset.
            if (null == wnd)
            {
                return;
            }
            rewardGird = new GuiWndDailyCheckinGrid(wnd.grid);

            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
        }

        void OnClickCloseBtn(GameObject _go)
        {
            OnReturn();
        }

        /// <summary>
        /// Opening goes through showWnd, whose _onShowWnd step fills the grid.
        /// </summary>
        public void OpenWnd(GC2GS.GC2GS_GiftInfo _gift)
        {
            showWnd();
        }

        /// <summary>
        /// Refills the grid from the current manager data without changing the window's visibility.
        /// </summary>
        public void RefreshUi()
        {
           rewardGird.InitData(Singleton<RechargeGiftMgr>.instance.SevenDayRewardState, Singleton<RechargeGiftMgr>.instance.SevenDayCount);
        }
    }
}
