/*
 * Shows one building's details and drives its upgrade flow. OpenWnd stores the building model,
 * then either refreshes the open window or shows it. Showing it also shows the resource bar,
 * refreshes the view, and registers a per-second timer and four server callbacks, which hiding
 * unregisters. RefreshBuildingInfo puts the view into one of three exclusive states (max level,
 * upgrading, or ready) and fills the requirement grid and the time and diamond texts. It also
 * stores immediatelyCost, which the instant-finish button later reads. The buttons check state on
 * the client and send city-build or guild messages, and the registered server callbacks redraw
 * everything.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 单座建筑的升级界面：建筑信息、属性与升级条件；
    /// 正在升级时显示剩余时间与取消、加速、免费、求助，未升级时显示升级时间、立即完成的钻石与升级按钮，满级只显示满级。
    /// 打开时主城相机保持开启（见 SlgUIMgr）。
    /// </summary>
    public class GUIWndBuildingUpLevel : SLGBasicUIWnd<GUIWndBuildingUpLevel, GUIMonoBuildingUpLevel>
    {
        /// <summary>
        /// The requirement list. It is shown only when the building is below max level and an
        /// upgrade row exists for its current level.
        /// </summary>
        private GuiWndBuildingUpgradeGird upgradeGird;
        private WCGGuiWndSprite buildingIcon;
        /// <summary>
        /// The building being shown. OpenWnd sets it before showWnd, so the refresh run by
        /// _onShowWnd sees it. While it is null, refresh and the timer do nothing.
        /// </summary>
        private BaseBuildingModel currentInfo;
        /// <summary>立即完成需要的钻石（未升级时每次刷新重算）</summary>
        private int immediatelyCost;

        public GUIWndBuildingUpLevel() : base(EALUIWndLayer.NORMAL) { }

        protected override string _monoAssetPath
        {
            get { return GUIMonoBuildingUpLevel.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBuildingUpLevel.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            upgradeGird = new GuiWndBuildingUpgradeGird(wnd.upgradeGird);
            buildingIcon = new WCGGuiWndSprite(wnd.info.buildingIcon);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeFunction.cancleBtn, _onClickCancelBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeFunction.goodsSpeedUpBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeFunction.helpBtn, _onClickHelpBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeFunction.freeBtn, _onClickFreeBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeReadyFunction.upgradeBtn, _onClickUpgradeBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeReadyFunction.upgradeNowBtn, _onClickUpgradeNowBtn);
        }

        protected override void _onShowWnd()
        {
            // The resource bar opens with this window but closes only through the close button,
            // not on other hides.
            SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.showWnd();
            RefreshBuildingInfo();
            // Every handler registered here is removed in _onHideWnd. The two lists must stay
            // matched, or a handler would keep firing after the window is hidden.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, _refreshCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.BUILDING_LEVEL_CHANGE, _refreshCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_UPGRADEBUILDING_CALLBACK, _refreshCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_BUILDING_CALLBACK, _refreshCallBack);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, _refreshCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.BUILDING_LEVEL_CHANGE, _refreshCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_UPGRADEBUILDING_CALLBACK, _refreshCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_BUILDING_CALLBACK, _refreshCallBack);
            if (null != upgradeGird)
                upgradeGird.hideWnd();
        }

        protected override void _onReset()
        {
            if (null != upgradeGird)
                upgradeGird.resetWnd();
        }

        protected override void _onDiscard()
        {
            if (null != upgradeGird)
                upgradeGird.discard();
            upgradeGird = null;
            if (null != buildingIcon)
                buildingIcon.discard();
            buildingIcon = null;
            currentInfo = null;
        }

        /// <summary>
        /// 打开 _info 这座建筑的升级界面（已打开时换成这座建筑）
        /// </summary>
        public void OpenWnd(BaseBuildingModel _info)
        {
            currentInfo = _info;
            // When the window is already loaded and visible, it redraws in place for the new
            // building. Otherwise showWnd's _onShowWnd performs the refresh.
            if (isLoaded && IsShow)
                RefreshBuildingInfo();
            else
                showWnd();
        }

        /// <summary>
        /// All four server notifications lead to a full redraw, and the message payload is ignored.
        /// </summary>
        private void _refreshCallBack(object _obj)
        {
            RefreshBuildingInfo();
        }

        /// <summary>
        /// Returns a new filler on each call, chosen by building type: resource producers, the
        /// research-style buildings, the city wall, or a default for every other type.
        /// </summary>
        private static _BuildingPropertyInfoInterface _getPropertyInterface(EnumBuildingType _type)
        {
            switch (_type)
            {
                case EnumBuildingType.GoldMine:
                case EnumBuildingType.Sawmill:
                case EnumBuildingType.Quarry:
                case EnumBuildingType.Smelt:
                case EnumBuildingType.Farm:
                    return new ResourcesBuildingListInfo();
                case EnumBuildingType.Institute:
                case EnumBuildingType.Ordnance:
                case EnumBuildingType.PetSchool:
                case EnumBuildingType.Froge:
                    return new ScienceBuildingListInfo();
                case EnumBuildingType.CityWall:
                    return new CityWallBuildingListInfo();
                default:
                    return new DefaultBuildingListInfo();
            }
        }

        /// <summary>
        /// 建筑的信息、属性、升级状态与条件
        /// </summary>
        public void RefreshBuildingInfo()
        {
            if (null == wnd || null == currentInfo)
                return;
            BaseBuildingModel info = currentInfo;
            ALUGUICommon.setLabelTxt(wnd.info.buildingName, SLGLanguageSqlite.instance.GetLanguage(info.RefData.BuildingName));
            ALUGUICommon.setLabelTxt(wnd.info.buildingLevel, SLGLanguageSqlite.instance.getLanguage("Level", info.Level));
            WCGGSpriteIndex icon = info.GetIcon();
            if (null != icon)
                buildingIcon.setTexture(icon);
            _getPropertyInterface(info.RefData.BuildingType).SetBuildingInfo(info, wnd);

            // Upgrading is forced false at max level, so exactly one of the max, upgrading or
            // ready groups is visible.
            bool isMax = info.IsMaxLevel();
            bool isUpgrade = !isMax && info.IsUpgrade;
            ALUGUICommon.setGameObjEnable(wnd.maxGo, isMax);
            ALUGUICommon.setGameObjEnable(wnd.upgradeInfo.parentGo, isUpgrade);
            ALUGUICommon.setGameObjEnable(wnd.upgradeFunction.parentGo, isUpgrade);
            ALUGUICommon.setGameObjEnable(wnd.upgradeReadyParentGo, !isMax && !isUpgrade);
            ALUGUICommon.setGameObjEnable(wnd.upgradeReadyFunction.parentGo, !isMax && !isUpgrade);

            // The upgrade row is looked up from the building's ref id and current level. The row
            // may be missing, which the checks below handle.
            int upgradeId = CityBuildModel.instance.GetBuildingUpgradeId(info.RefData.Id, info.Level);
            bool hasUpgradeRow = BuildingUpgradeTable.ContainsKey(upgradeId);
            // The grid is hidden at max level or when the table has no row for the next step.
            if (isMax || !hasUpgradeRow)
            {
                upgradeGird.hideWnd();
            }
            else
            {
                upgradeGird.showWnd();
                upgradeGird.RefreshListData(info, BuildingUpgradeTable.BuildingUpgradesByKey(upgradeId));
            }

            if (isUpgrade)
            {
                // A level of 0 or below while upgrading means the building is being built. The
                // create item shows target level 1, and the upgrade item shows a move such as
                // level 4 to 5.
                bool isCreate = info.Level <= 0;
                ALUGUICommon.setGameObjEnable(wnd.upgradeInfo.createItem.parentGo, isCreate);
                ALUGUICommon.setGameObjEnable(wnd.upgradeInfo.upgradeItem.parentGo, !isCreate);
                string name = SLGLanguageSqlite.instance.GetLanguage(info.RefData.BuildingName);
                if (isCreate)
                {
                    ALUGUICommon.setLabelTxt(wnd.upgradeInfo.createItem.upgradeName, name);
                    ALUGUICommon.setLabelTxt(wnd.upgradeInfo.createItem.currentLevel, SLGLanguageSqlite.instance.getLanguage("Level", 1));
                }
                else
                {
                    ALUGUICommon.setLabelTxt(wnd.upgradeInfo.upgradeItem.upgradeName, name);
                    ALUGUICommon.setLabelTxt(wnd.upgradeInfo.upgradeItem.currentLevel, SLGLanguageSqlite.instance.getLanguage("Level", info.Level));
                    ALUGUICommon.setLabelTxt(wnd.upgradeInfo.upgradeItem.upgradeLevel, SLGLanguageSqlite.instance.getLanguage("Level", info.Level + 1));
                }
                _refreshUpgradeTime();
            }
            else if (!isMax)
            {
                // Without an upgrade row the base time is 0, which hides the time group.
                int costTime = hasUpgradeRow ? BuildingUpgradeTable.BuildingUpgradesByKey(upgradeId).CostTime : 0;
                // The base seconds pass through the build-speed passive effect and are rounded up.
                // For example, 100 seconds that the formula reduces to 80.2 gives 81.
                int realTime = Mathf.CeilToInt(MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.BulidSpeed, costTime));
                ALUGUICommon.setLabelTxt(wnd.upgradeReadyFunction.orginTime, TimeUtil.ConvertSecondsToStringByActivity(costTime, false));
                ALUGUICommon.setLabelTxt(wnd.upgradeReadyFunction.realTime, TimeUtil.ConvertSecondsToStringByActivity(realTime, false));
                ALUGUICommon.setGameObjEnable(wnd.upgradeReadyFunction.timeGo, costTime > 0);
                // A built building with a row is priced from the upgrade row. Anything else is
                // priced as a new building from its ref data. Both use the effect-adjusted time.
                if (info.Level > 0 && hasUpgradeRow)
                    immediatelyCost = PriceExchangeMgr.instance.getImmediatelyCostDiamond(PriceExchangeType.BuildingUpgradePriceExchange,
                        BuildingUpgradeTable.BuildingUpgradesByKey(upgradeId), realTime);
                else
                    immediatelyCost = PriceExchangeMgr.instance.getImmediatelyCostDiamond(PriceExchangeType.BuildingCreatePriceExchange, info.RefData, realTime);
                // The label weighs the diamonds owned against the instant-finish cost.
                ALUGUICommon.setLabelTxt(wnd.upgradeReadyFunction.goldTxt, ItemMgr.instance.GetBasicNeedCount(
                    CurrencyMgr.instance.GetItemAllValue(EnumItemType.Diamond), immediatelyCost, false));
            }
        }

        /// <summary>
        /// 升级中：剩余时间、进度与按钮（剩余不超过免费时间时免费，否则加速；可求助且在公会时求助）
        /// </summary>
        private void _refreshUpgradeTime()
        {
            // The time is truncated to whole seconds for display but compared unrounded against
            // the free threshold.
            float time = currentInfo.UpgradeTime;
            ALUGUICommon.setLabelTxt(wnd.upgradeInfo.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)time, false));
            wnd.upgradeInfo.progressSlider.value = currentInfo.GetUpgradeProgress();
            // With a free threshold of 300, 300 seconds remaining shows the free button and 301
            // shows the speed-up button.
            bool isFree = time <= CharacterMgr.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(wnd.upgradeFunction.freeBtn, isFree);
            ALUGUICommon.setGameObjEnable(wnd.upgradeFunction.goodsSpeedUpBtn, !isFree);
            // Help needs both the building's help flag and membership in a guild, meaning a
            // non-zero guild id.
            ALUGUICommon.setGameObjEnable(wnd.upgradeFunction.helpBtn, currentInfo.CanAskForHelpInBuilding && CharacterMgr.instance.GuildId != 0);
        }

        private void _update(object _obj)
        {
            if (null == wnd || null == currentInfo)
                return;
            // The upgrade time is redrawn only while upgrading, but the grid's queue times are
            // refreshed on every tick.
            if (currentInfo.IsUpgrade)
                _refreshUpgradeTime();
            if (null != upgradeGird)
                upgradeGird.refreshQueueUpdateTime();
        }

        private void _showTip(string _key)
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_key));
        }

        private void _onClickUpgradeBtn(GameObject _go)
        {
            if (null == currentInfo)
                return;
            // Checks run in order: queue capacity, then required building levels, then items. Only
            // the first failure is reported.
            if (CityBuildModel.instance.upgradeQueue.Count >= CharacterMgr.instance.HoldUpgradeNum)
            {
                _showTip("BuildingQueueFull");
                return;
            }
            if (!currentInfo.IsAchieveRequireLevel(true))
            {
                _showTip("BuildingRequireNotEnough");
                return;
            }
            if (!currentInfo.IsAchieveRequireItem(true))
            {
                _openFirstShortResource();
                return;
            }
            // 2：按时间升级
            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_002_UpgradeBldg(currentInfo.BuildingUid, 2));
        }

        /// <summary>
        /// 第一项不够的资源打开补充界面
        /// </summary>
        private void _openFirstShortResource()
        {
            // Recomputes the same upgrade row as the refresh, and stops silently if the row is
            // missing.
            int upgradeId = CityBuildModel.instance.GetBuildingUpgradeId(currentInfo.RefData.Id, currentInfo.Level);
            if (!BuildingUpgradeTable.ContainsKey(upgradeId))
                return;
            BuildingUpgrade upgrade = BuildingUpgradeTable.BuildingUpgradesByKey(upgradeId);
            // Costs are checked in table order and only the first shortfall opens the bundle
            // window. If cost 0 is covered but cost 1 is not, the window opens for cost 1's item
            // and amount.
            for (int i = 0; i < upgrade.BuildingUpgradeCostLength; i++)
            {
                StructBuildingUpgradeCost cost = upgrade.BuildingUpgradeCost(i).Value;
                Item item = ItemTable.ItemsByKey(cost.CostType);
                if (CurrencyMgr.instance.GetItemAllValue(item.ItemType) < cost.CostNum)
                {
                    SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(item.ItemType, cost.CostNum);
                    return;
                }
            }
        }

        private void _onClickUpgradeNowBtn(GameObject _go)
        {
            if (null == currentInfo)
                return;
            // Unlike the timed upgrade, this path does not check the upgrade queue.
            if (!currentInfo.IsAchieveRequireLevel(true))
            {
                _showTip("BuildingRequireNotEnough");
                return;
            }
            // The id is captured now so the confirm callback targets this building even if
            // currentInfo changes before the player confirms.
            long uid = currentInfo.BuildingUid;
            // Compares against the cost stored by the last refresh, which the one-second timer
            // does not recompute.
            if (CurrencyMgr.instance.GetItemAllValue(EnumItemType.Diamond) >= immediatelyCost)
            {
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                    SLGLanguageSqlite.instance.getLanguage("BuildingUpgradeConfirm", immediatelyCost),
                    () =>
                    {
                        // 1：钻石立即完成
                        WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_002_UpgradeBldg(uid, 1));
                    });
            }
            else
            {
                // When the player lacks diamonds, confirming the dialog opens the recharge list
                // instead of upgrading.
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                    SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"),
                    () =>
                    {
                        SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd();
                    });
            }
        }

        private void _onClickCancelBtn(GameObject _go)
        {
            if (null == currentInfo || !currentInfo.IsUpgrade)
                return;
            // The id is captured so the cancel request targets the building shown when the dialog
            // opened.
            long uid = currentInfo.BuildingUid;
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("BuildingCancelConfirm"),
                () =>
                {
                    WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_005_CancelBldgUp(uid));
                });
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            if (null == currentInfo || !currentInfo.IsUpgrade)
                return;
            // A local copy keeps this building available to the reopen callback after currentInfo
            // may have changed.
            BaseBuildingModel info = currentInfo;
            // 加速界面关闭后回到这座建筑的升级界面
            hideWnd();
            QuickSkipUi.OpenBuildingSpeedUpWin(info, () => OpenWnd(info));
        }

        private void _onClickFreeBtn(GameObject _go)
        {
            // Sends only while upgrading. Nothing changes on the client, so the view updates only
            // on a later refresh.
            if (null != currentInfo && currentInfo.IsUpgrade)
                WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_004_SpeedUpBldg(currentInfo.BuildingUid, 1, -1, 0));
        }

        private void _onClickHelpBtn(GameObject _go)
        {
            if (null == currentInfo || !currentInfo.IsUpgrade)
                return;
            // The flag is cleared and the button hidden before sending, so repeated clicks send
            // one request. The per-second redraw reads the same flag and keeps the button hidden.
            currentInfo.CanAskForHelpInBuilding = false;
            ALUGUICommon.setGameObjEnable(wnd.upgradeFunction.helpBtn, false);
            Singleton<GuildMgr>.instance.Send_GCWriter_010_038_GuildRequestHelp(currentInfo.BuildingUid, 0,
                CityBuildModel.instance.GetBuildingUpgradeId(currentInfo.RefData.Id, currentInfo.Level));
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            // Closing also hides the resource bar that _onShowWnd opened.
            hideWnd();
            SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.hideWnd();
        }
    }
}
