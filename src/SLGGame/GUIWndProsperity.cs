/*
 * Displays the city's prosperity value against its maximum, the bonus percentages it gives (in
 * total, from buildings and from science) at the current and the maximum value, and a diamond-paid
 * restore to full. InitWnd shows the window and fills the fixed texts and tip labels, then calls
 * RefurbishInfo for the live values and SetTargetProsperityBonusInfo for the maximum-tier values.
 * While the window is shown, the per-second timer drives _update, which repaints during recovery
 * and once more after recovery stops; isUpdate tracks whether that last repaint is still owed. The
 * city-fire message also sets isUpdate. The buy button prices the restore with currentCostGold,
 * which only RefurbishInfo sets, so a refresh must run before the button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndProsperity : SLGBasicUIWnd<GUIWndProsperity, GUIMonoProsperity>
    {
        #region 属性 与 变量

        /// <summary>
        /// Diamond price of restoring prosperity to full, including any fire surcharge. It is
        /// recomputed on every RefurbishInfo call and read by _onClickBuyBtn, both for the balance
        /// check and for the confirmation text.
        /// </summary>
        private int currentCostGold;
        private float currentPer;
        /// <summary>
        /// Set while recovery is ticking, or after a fire change. It lets _update do one final
        /// refresh when recovery ends and then skip later ticks until it is set again.
        /// </summary>
        private bool isUpdate;

        #endregion

        /// <summary>
        /// The window is placed on the ADDITION UI layer.
        /// </summary>
        public GUIWndProsperity()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        #region 打开界面

        protected override string _monoAssetPath
        {
            get { return GUIMonoProsperity.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoProsperity.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get {
                return SLGGameResModule.instance; }
        }

        #endregion

        #region 关闭界面

        /// <summary>
        /// Wires the close, bonus-detail open and close, and buy buttons. It does nothing if the
        /// mono window was not created.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.perBtn, _onClickPerBtn);
            ALUGUICommon.combineBtnClick(wnd.perCloseBtn, _onClickPerCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.buyBtn, _onClickBuyBtn);
        }

        #endregion

        protected override void _onShowWnd()
        {
            // These registrations are paired with the unregistrations in _onHideWnd, so the
            // handlers only touch the window while it is shown.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CITY_FIRE_CALLBACK, _cityFireCallback);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CITY_FIRE_CALLBACK, _cityFireCallback);
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {

        }

        public void InitWnd()
        {
            // The window is shown before any field of wnd is written below.
            showWnd();

            float currentProsperity = ProsperityModel.instance.CurrentProsperity;
            // A maximum at or below zero is treated as 1, so the comparisons and divisions that
            // use it have a positive base.
            int maxProsperity = ProsperityModel.instance.MaxProsperity <= 0 ? 1 : ProsperityModel.instance.MaxProsperity;


            // The recovery speed label is set to the fixed value 60.
            ALUGUICommon.setLabelTxt(wnd.recoverySpeedTxt, 60);
            // The countdown is shown only while prosperity is below the maximum and the city is
            // not on fire.
            ALUGUICommon.setGameObjEnable(wnd.recoveryTimeGo, currentProsperity < maxProsperity && MainCityModel.instance.Fire == false);
            ALUGUICommon.setLabelTxt(wnd.recoveryTimeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)ProsperityModel.instance.ReversionTime, false));
            ALUGUICommon.setGameObjEnable(wnd.fireTipGo, MainCityModel.instance.Fire);

            // Labels beyond ProsperityLimitListLength are left with whatever text they already
            // had.
            for (int i = 0; i < wnd.tipsTxt.Count; i++)
            {
                int index = i;
                if (index < GeneralTable.Instance.ProsperityLimitListLength)
                {
                    // The bonus value is divided by 100 before it is formatted, so a stored 1500
                    // is shown as 15.
                    ALUGUICommon.setLabelTxt(wnd.tipsTxt[i], SLGLanguageSqlite.instance.getLanguage(
                       "ProsperityLimitBonus",
                        GeneralTable.Instance.ProsperityLimitList(i),
                        (GeneralTable.Instance.ProsperityLimitBonusList(i) / 100)
                    ));
                }
            }
            // This also sets currentCostGold, which the buy button depends on.
            RefurbishInfo();

            // The target values depend only on MaxProsperity, so they are set once here and are
            // not refreshed by the timer.
            SetTargetProsperityBonusInfo();
        }

        /// <summary>
        /// 设置当前效果信息
        /// </summary>
        private void SetCurrentProsperityBonusInfo()
        {
            // The total bonus is the bonus of the tier reached by the maximum, minus a loss looked
            // up from the current/max ratio scaled to 10000. For example, current 500 and max 1000
            // gives GetLosePer(5000).
            int refIndex = ProsperityModel.instance.GetRefIndex(ProsperityModel.instance.MaxProsperity);

            int per = (int)ProsperityModel.instance.GetCurrentPer(refIndex);

            int losePer = ProsperityModel.instance.GetLosePer((float)ProsperityModel.instance.CurrentProsperity / ProsperityModel.instance.MaxProsperity * 10000f);
            per = per - losePer;

            #region 总敛财值
            // Non-negative values are shown in green with an explicit "+". Negative values are
            // shown in red and carry their own minus sign; for example, per = -20 shows "80%" and
            // "-20%".
            if (per >= 0)
            {
                ALUGUICommon.setLabelTxt(wnd.currentTxt, StringUtil.StringBuild(100 + per, "%"));
                ALUGUICommon.setLabelTxt(wnd.currentPerTxt, StringUtil.StringBuild("+", per, "%"));
                ALUGUICommon.setUIObjColor(wnd.currentTxt, DmConstant.DmColorGreen);
                ALUGUICommon.setUIObjColor(wnd.currentPerTxt, DmConstant.DmColorGreen);
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.currentTxt, StringUtil.StringBuild(100 + per, "%"));
                ALUGUICommon.setLabelTxt(wnd.currentPerTxt, StringUtil.StringBuild(per, "%"));
                ALUGUICommon.setUIObjColor(wnd.currentTxt, DmConstant.DmColorRed);
                ALUGUICommon.setUIObjColor(wnd.currentPerTxt, DmConstant.DmColorRed);
            }

            #endregion

            // The building and science breakdown uses the tier of the current prosperity, not the
            // maximum, and subtracts no loss.
            refIndex = ProsperityModel.instance.GetRefIndex(ProsperityModel.instance.CurrentProsperity);
            #region 设置建造详细效果
            per = (int)ProsperityModel.instance.GetCurrentPerByBuild(refIndex);
            if (per >= 0)
            {
                ALUGUICommon.setLabelTxt(wnd.currentBuildTxt, StringUtil.StringBuild(100 + per, "%"));
                ALUGUICommon.setLabelTxt(wnd.currentBuildPerTxt, StringUtil.StringBuild("+", per, "%"));
                ALUGUICommon.setUIObjColor(wnd.currentBuildTxt, DmConstant.DmColorGreen);
                ALUGUICommon.setUIObjColor(wnd.currentBuildPerTxt, DmConstant.DmColorGreen);
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.currentBuildTxt, StringUtil.StringBuild(100 + per, "%"));
                ALUGUICommon.setLabelTxt(wnd.currentBuildPerTxt, StringUtil.StringBuild(per, "%"));
                ALUGUICommon.setUIObjColor(wnd.currentBuildTxt, DmConstant.DmColorRed);
                ALUGUICommon.setUIObjColor(wnd.currentBuildPerTxt, DmConstant.DmColorRed);
            }
            #endregion

            #region 设置科技详细效果
            per = (int)ProsperityModel.instance.GetCurrentPerByScience(refIndex);
            if (per >= 0)
            {
                ALUGUICommon.setLabelTxt(wnd.currentScienceTxt, StringUtil.StringBuild(100 + per, "%"));
                ALUGUICommon.setLabelTxt(wnd.currentSciencePerTxt, StringUtil.StringBuild("+", per, "%"));
                ALUGUICommon.setUIObjColor(wnd.currentScienceTxt, DmConstant.DmColorGreen);
                ALUGUICommon.setUIObjColor(wnd.currentSciencePerTxt, DmConstant.DmColorGreen);
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.currentScienceTxt, StringUtil.StringBuild(100 + per, "%"));
                ALUGUICommon.setLabelTxt(wnd.currentSciencePerTxt, StringUtil.StringBuild(per, "%"));
                ALUGUICommon.setUIObjColor(wnd.currentScienceTxt, DmConstant.DmColorRed);
                ALUGUICommon.setUIObjColor(wnd.currentSciencePerTxt, DmConstant.DmColorRed);
            }
            #endregion
        }

        /// <summary>
        /// 设置目标效果信息
        /// </summary>
        private void SetTargetProsperityBonusInfo()
        {
            // Shows the bonuses at the maximum's tier with a "+" prefix and no loss subtracted.
            // Unlike the current values, the label colours are not changed here.
            int refIndex = ProsperityModel.instance.GetRefIndex(ProsperityModel.instance.MaxProsperity);

            int per = (int)ProsperityModel.instance.GetCurrentPer(refIndex);

            ALUGUICommon.setLabelTxt(wnd.targetTxt, StringUtil.StringBuild(100 + per, "%"));
            ALUGUICommon.setLabelTxt(wnd.targetPerTxt, StringUtil.StringBuild("+", per, "%"));

            per = (int)ProsperityModel.instance.GetCurrentPerByBuild(refIndex);
            ALUGUICommon.setLabelTxt(wnd.targetBuildTxt, StringUtil.StringBuild(100 + per, "%"));
            ALUGUICommon.setLabelTxt(wnd.targetBuildPerTxt, StringUtil.StringBuild("+", per, "%"));

            per = (int)ProsperityModel.instance.GetCurrentPerByScience(refIndex);
            ALUGUICommon.setLabelTxt(wnd.targetScienceTxt, StringUtil.StringBuild(100 + per, "%"));
            ALUGUICommon.setLabelTxt(wnd.targetSciencePerTxt, StringUtil.StringBuild("+", per, "%"));
        }

        private void RefurbishInfo()
        {
            SetCurrentProsperityBonusInfo();

            float currentProsperity = ProsperityModel.instance.CurrentProsperity;
            int maxProsperity = ProsperityModel.instance.MaxProsperity <= 0 ? 1 : ProsperityModel.instance.MaxProsperity;

            float losePer = ProsperityModel.instance.GetLosePer(currentProsperity / maxProsperity * 10000f);
            
            // The cost is the missing prosperity times ProsperityCostFix, rounded up. For example,
            // max 1000, current 850.5 and factor 0.5 give 149.5 × 0.5 = 74.75, which becomes 75.
            currentCostGold = Mathf.CeilToInt((maxProsperity - currentProsperity) * GeneralTable.Instance.ProsperityCostFix);

            if (MainCityModel.instance.Fire)
            {
                // While the city is on fire, a flat extinguishing cost is added, so the cost can
                // be positive even at full prosperity.
                currentCostGold += GeneralTable.Instance.FireExtinguishingNeedDiamonds;
            }

            // The label is formatted from the player's diamond balance together with the cost.
            ALUGUICommon.setLabelTxt(wnd.recoveryDiamodTxt, ItemMgr.instance.GetBasicNeedCount(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Diamond), currentCostGold, false));
            // The diamond-cost row is hidden when the cost is zero.
            ALUGUICommon.setGameObjEnable(wnd.costDiamondGo, currentCostGold > 0);

            ALUGUICommon.setLabelTxt(wnd.prosperityTxt,StringUtil.StringBuild((int)currentProsperity , "/" ,maxProsperity));
            // The slider shows current/max as a fraction, using the guarded maximum.
            wnd.progressSlider.value = currentProsperity / maxProsperity;

            // The buy button is hidden once prosperity reaches the maximum.
            ALUGUICommon.setGameObjEnable(wnd.buyBtn, currentProsperity < maxProsperity);
        }

        /// <summary>
        /// Called each second while the window is shown. While recovering and not on fire, it
        /// updates the countdown and all values every tick. Otherwise it refreshes only if isUpdate
        /// is still set, then clears the flag, so later ticks return at once.
        /// </summary>
        private void _update(object _objs)
        {
            if (ProsperityModel.instance.CurrentProsperity < ProsperityModel.instance.MaxProsperity
                && false == MainCityModel.instance.Fire)
            {
                isUpdate = true;
                ALUGUICommon.setGameObjEnable(wnd.recoveryTimeGo);
                ALUGUICommon.setLabelTxt(wnd.recoveryTimeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)ProsperityModel.instance.ReversionTime, false));

                RefurbishInfo();
            }
            else
            {
                if (isUpdate == false) return;
                isUpdate = false;
                ALUGUICommon.setGameObjEnable(wnd.recoveryTimeGo, false);

                RefurbishInfo();
            }
        }

        /// <summary>
        /// 主城着火后回调
        /// </summary>
        /// <param name="_obj"></param>
        private void _cityFireCallback(object _obj)
        {
            // Re-evaluates the countdown and fire tip after the fire state changes. Setting
            // isUpdate makes the next tick call RefurbishInfo, which adds or drops the fire
            // surcharge even when no recovery is running.
            int maxProsperity = ProsperityModel.instance.MaxProsperity <= 0 ? 1 : ProsperityModel.instance.MaxProsperity;
            ALUGUICommon.setGameObjEnable(wnd.recoveryTimeGo, ProsperityModel.instance.CurrentProsperity < maxProsperity && MainCityModel.instance.Fire == false);
            ALUGUICommon.setGameObjEnable(wnd.fireTipGo, MainCityModel.instance.Fire);
            isUpdate = true;
        }

        #region 按钮回调

        private void _onClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }

        private void _onClickPerBtn(GameObject _go)
        {
            ALUGUICommon.setGameObjEnable(wnd.perSubWndGo);
        }

        private void _onClickPerCloseBtn(GameObject _go)
        {
            ALUGUICommon.setGameObjDisable(wnd.perSubWndGo);
        }

        /// <summary>
        /// At full prosperity, only a tip is shown. Otherwise the diamond balance is checked
        /// against currentCostGold from the last refresh.
        /// </summary>
        private void _onClickBuyBtn(GameObject _go)
        {
            // 当敛财值完成时
            if (ProsperityModel.instance.CurrentProsperity >= ProsperityModel.instance.MaxProsperity)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TipProsperityMax"));
                return;
            }
            if (CurrencyMgr.instance.GetItemAllValue(EnumItemType.Diamond) >= currentCostGold)
            {
                string changeSoldierStr = string.Empty;
                // The confirmation text differs when the city is on fire; both texts include the
                // cost.
                if (MainCityModel.instance.Fire)
                {
                    changeSoldierStr = SLGLanguageSqlite.instance.getLanguage("FireExtinguishingTips1", currentCostGold);
                }
                else
                {
                    changeSoldierStr = SLGLanguageSqlite.instance.getLanguage("ConfirmDiamondCost", currentCostGold);
                }
                GUIWndGeneralConfirm.instance.OpenShowInfoWnd(changeSoldierStr, () =>
                {
                    // On confirmation, the restore request is sent to the server. No local values
                    // are changed here.
                    WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_001_RestoreProsperity());
                }, null, true);
            }
            else
            {
                // With too few diamonds, the confirmation instead offers to open the recharge
                // gift-bag list window.
                GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"),
                    () =>
                    {
                        SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd(null);
                    }, null, true);
            }
        }

        #endregion

    }
}
