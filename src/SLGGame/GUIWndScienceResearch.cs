/*
 * Runs the research window for one science type. ShowWnd stores the type id and an optional window
 * to return to, and RefreshWnd rebuilds the whole view from ScienceModel in one of three exclusive
 * states: max level, researching, or not yet researching. While the window is shown, a per-second
 * timer message moves the countdown, and the server's upgrade, cancel, speed-up and refresh
 * callback messages redraw everything. The buttons check conditions locally and send requests; the
 * new state appears when the matching callback triggers RefreshWnd. Closing also hides the shared
 * resource bar and shows the return window again.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 科技研究界面：图标与效果描述、研究条件（队列、前置建筑、前置科技、资源），
    /// 未研究时显示研究时间与"研究"、"立即完成"（钻石）；研究中显示剩余时间与取消、加速、免费、求助；满级只显示满级。
    /// 关闭时打开它的科技树（如有）重新显示。
    /// </summary>
    public class GUIWndScienceResearch : SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>
    {
        private GUIWndScienceResearchIcon iconWin;
        private GUIWndScienceResearchDesc descWin;
        private GuiWndScienceResearchUpgradeGird upgradeGird;
        /// <summary>
        /// Science type id, not a level-specific doc id; RefreshWnd looks up the current model from
        /// it on every redraw.
        /// </summary>
        private int scienceId;
        /// <summary>
        /// Cached by RefreshWnd and read by every click handler and by _update; it stays null until
        /// the first refresh.
        /// </summary>
        private ScienceItemModel currentModel;
        /// <summary>
        /// Optional window to show again when this one closes; it is cleared after use so a later
        /// plain OpenWnd doesn't reopen it.
        /// </summary>
        private IUIController returnWnd;
        /// <summary>立即完成需要的钻石（未研究时每次刷新重算）</summary>
        private int immediatelyCost;

        public GUIWndScienceResearch() : base(EALUIWndLayer.NORMAL) { }

        protected override string _monoAssetPath
        {
            get { return GUIMonoScienceResearch.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoScienceResearch.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            iconWin = new GUIWndScienceResearchIcon(wnd.icon);
            descWin = new GUIWndScienceResearchDesc(wnd.desc);
            // The upgrade grid lists the queue and conditions; RefreshWnd shows it and fills it,
            // and the lifecycle handlers hide, reset and discard it.
            upgradeGird = new GuiWndScienceResearchUpgradeGird(wnd.upgradeGird, null);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeInfo.cancelBtn, _onClickCancelBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeInfo.speedBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeInfo.freeBtn, _onClickFreeBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeInfo.helpBtn, _onClickHelpBtn);
            ALUGUICommon.combineBtnClick(wnd.readyUpgradeInfo.upgradeBtn, _onClickUpgradeBtn);
            ALUGUICommon.combineBtnClick(wnd.readyUpgradeInfo.gradeInstantlyBtn, _onClickInstantlyBtn);
            ALUGUICommon.combineBtnClick(wnd.detailsBtn, _onClickDetailsBtn);
        }

        protected override void _onShowWnd()
        {
            // The shared resource bar opens with this window and is hidden again only in
            // _onClickCloseBtn.
            SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.showWnd();
            // The first draw happens before the handlers are registered, so the window is filled
            // even if no message arrives.
            RefreshWnd(null);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_SCIENCE_CALLBACK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_SCIENCE_CALLBACK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.REFRESH_SCIENCE_CALLBACK, RefreshWnd);
        }

        protected override void _onHideWnd()
        {
            // Removes exactly the handlers added in _onShowWnd, so a hidden window no longer
            // redraws on timer ticks or server callbacks.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_SCIENCE_CALLBACK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_SCIENCE_CALLBACK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.REFRESH_SCIENCE_CALLBACK, RefreshWnd);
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
            if (null != iconWin)
                iconWin.discard();
            iconWin = null;
            if (null != descWin)
                descWin.discard();
            descWin = null;
            if (null != upgradeGird)
                upgradeGird.discard();
            upgradeGird = null;
        }

        /// <summary>
        /// 打开某项科技（科技类型 id）的研究界面
        /// </summary>
        public void OpenWnd(int _scienceId)
        {
            // Same as ShowWnd with no return window, so closing only hides this window and the
            // resource bar.
            ShowWnd(_scienceId, null);
        }

        /// <summary>
        /// 打开某项科技（科技类型 id）的研究界面；_returnWnd 在关闭时重新显示
        /// </summary>
        public void ShowWnd(int _scienceId, IUIController _returnWnd = null)
        {
            scienceId = _scienceId;
            returnWnd = _returnWnd;
            // When the window is already loaded and visible, it redraws in place with the new id;
            // otherwise showWnd triggers _onShowWnd, which refreshes and registers the handlers.
            if (isLoaded && IsShow)
                RefreshWnd(null);
            else
                showWnd();
        }

        /// <summary>
        /// Serves both as a direct call and as the message handler, so the argument is ignored.
        /// </summary>
        private void RefreshWnd(object _obj)
        {
            if (null == wnd)
                return;
            currentModel = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(scienceId);
            iconWin.InitWin(currentModel.GetIconModel());
            descWin.InitWin(currentModel.GetDescModel());

            // The max-level check comes first: at max level isUpgrade is forced false, so exactly
            // one of the max, researching and ready groups is shown.
            bool isMax = currentModel.IsAchieveHorizontalLine();
            bool isUpgrade = !isMax && currentModel.IsUpgrade;
            ALUGUICommon.setGameObjEnable(wnd.maxGo, isMax);
            ALUGUICommon.setGameObjEnable(wnd.upgradeInfo.parentGo, isUpgrade);
            ALUGUICommon.setGameObjEnable(wnd.upgradeInfo.parentFunGo, isUpgrade);
            ALUGUICommon.setGameObjEnable(wnd.readyUpgradeInfo.parentGo, !isMax && !isUpgrade);
            ALUGUICommon.setGameObjEnable(wnd.readyUpgradeInfo.parentFunGo, !isMax && !isUpgrade);
            ALUGUICommon.setGameObjEnable(wnd.timeGo.parentGo, !isMax && !isUpgrade);

            // At max level only maxGo stays visible; the grid is hidden and no time or cost text
            // is written.
            if (isMax)
            {
                if (null != upgradeGird)
                    upgradeGird.hideWnd();
                return;
            }

            BaseBuildingModel institute = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Institute);
            if (null != upgradeGird)
            {
                upgradeGird.showWnd();
                // The grid gets the institute building model along with the science model for its
                // condition and queue rows.
                upgradeGird.RefreshListData(institute, currentModel);
            }

            if (isUpgrade)
            {
                ALUGUICommon.setLabelTxt(wnd.upgradeInfo.scienceNameTxt, SLGLanguageSqlite.instance.GetLanguage(currentModel.TypeRefData.ScienceName));
                ALUGUICommon.setLabelTxt(wnd.upgradeInfo.currentLevel, SLGLanguageSqlite.instance.getLanguage("Level", currentModel.Level));
                ALUGUICommon.setLabelTxt(wnd.upgradeInfo.nextLevel, SLGLanguageSqlite.instance.getLanguage("Level", currentModel.Level + 1));
                _refreshUpgradeTime();
            }
            else
            {
                // Both the original and the actual time labels show the table CostTime, so they
                // read the same here.
                int costTime = currentModel.RefData.CostTime;
                ALUGUICommon.setLabelTxt(wnd.timeGo.orginTime, TimeUtil.ConvertSecondsToStringByActivity(costTime, false));
                ALUGUICommon.setLabelTxt(wnd.timeGo.realTime, TimeUtil.ConvertSecondsToStringByActivity(costTime, false));
                // Stored for _onClickInstantlyBtn, so the diamond price confirmed there is the one
                // last shown; for example, if the price is 50, the confirm uses 50 even if the
                // table changes before the click.
                immediatelyCost = PriceExchangeMgr.instance.getImmediatelyCostDiamond(PriceExchangeType.SciencePriceExchange, currentModel.RefData, costTime);
                // The cost label is built from the player's total diamonds and the required cost
                // through GetBasicNeedCount.
                ALUGUICommon.setLabelTxt(wnd.readyUpgradeInfo.goldTxt, ItemMgr.instance.GetBasicNeedCount(
                    Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond), immediatelyCost, false));
            }
        }

        /// <summary>
        /// 研究中：剩余时间、进度与按钮（剩余不超过免费时间时免费，否则加速；可求助且在公会时求助）
        /// </summary>
        private void _refreshUpgradeTime()
        {
            UpgradeItemWndUtil.ShowUpgradeTime(currentModel, wnd.upgradeInfo.timeTxt, wnd.upgradeInfo.upgradeSlider,
                wnd.upgradeInfo.freeBtn, wnd.upgradeInfo.speedBtn, wnd.upgradeInfo.helpBtn);
        }

        private void _update(object _obj)
        {
            // Timer ticks can arrive before the first refresh has set currentModel, so both
            // references are checked.
            if (null == wnd || null == currentModel)
                return;
            if (currentModel.IsUpgrade)
                _refreshUpgradeTime();
            // The grid's own queue countdowns are updated on every tick, whatever state this
            // window is in.
            if (null != upgradeGird)
                upgradeGird.RefreshQueueUpdateTime();
        }

        /// <summary>
        /// 研究条件（前置建筑、前置科技）都满足；不满足时提示
        /// </summary>
        private bool _checkRequire()
        {
            // Returns at the first unmet condition with a single shared tip, so only one tip
            // appears even when several conditions fail.
            ScienceDoc doc = currentModel.RefData;
            for (int i = 0; i < doc.RequireId1Length; i++)
            {
                int requireId = doc.RequireId1(i);
                // Fails when the value from GetMaxLevel for the building id that GetBuildingId
                // returns for requireId is below GetBuildingLevel(requireId).
                if (Singleton<CityBuildModel>.instance.GetMaxLevel(Singleton<CityBuildModel>.instance.GetBuildingId(requireId))
                    < Singleton<CityBuildModel>.instance.GetBuildingLevel(requireId))
                {
                    _showTip("ScienceRequireNotEnough");
                    return false;
                }
            }
            for (int i = 0; i < doc.RequireId2Length; i++)
            {
                int requireId = doc.RequireId2(i);
                // A zero entry is skipped, so unused RequireId2 slots never fail the check.
                if (requireId == 0)
                    continue;
                // The entry packs a science type id and a level as type*100+level: 1203 means type
                // 12 needs at least level 3, so a current level of 2 fails.
                if (Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(requireId / 100).Level < requireId % 100)
                {
                    _showTip("ScienceRequireNotEnough");
                    return false;
                }
            }
            return true;
        }

        private bool _checkQueue()
        {
            // The queue is full once its length reaches the allowed number; with
            // HoldScienceUpgradeNum 2 and two entries queued, 2 >= 2 shows the tip.
            if (Singleton<ScienceModel>.instance.upgradeQueue.Count >= Singleton<CharacterMgr>.instance.HoldScienceUpgradeNum)
            {
                _showTip("ScienceQueueFull");
                return false;
            }
            return true;
        }

        private void _showTip(string _key)
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_key));
        }

        private void _onClickUpgradeBtn(GameObject _go)
        {
            // Checks the queue before the conditions, so a full queue shows only its own tip.
            if (null == currentModel || !_checkQueue() || !_checkRequire())
                return;
            ScienceDoc doc = currentModel.RefData;
            // 第一项不够的资源打开补充界面，不发请求
            if (UpgradeItemWndUtil.OpenLackingCost(doc.CostTypeLength, (i) => doc.CostType(i).Value))
                return;
            // 2：按时间研究
            WCGGSClientListener.instance.sendMesByLog(Writer_015_Science.make_015_001_UpScience(doc.Id, 2));
        }

        private void _onClickInstantlyBtn(GameObject _go)
        {
            // Instant completion checks the conditions but not the queue, since it does not occupy
            // a research slot for any time.
            if (null == currentModel || !_checkRequire())
                return;
            // The doc id is copied before the lambda, so the request uses the science shown at
            // click time even if currentModel changes before the confirm.
            int docId = currentModel.RefData.Id;
            // 1：钻石立即完成
            UpgradeItemWndUtil.ConfirmInstantly(immediatelyCost,
                () => WCGGSClientListener.instance.sendMesByLog(Writer_015_Science.make_015_001_UpScience(docId, 1)));
        }

        private void _onClickCancelBtn(GameObject _go)
        {
            if (null == currentModel || !currentModel.IsUpgrade)
                return;
            int docId = currentModel.RefData.Id;
            // Only possible while researching; the request is sent only after the player confirms.
            UpgradeItemWndUtil.ConfirmCancel(() => WCGGSClientListener.instance.sendMesByLog(Writer_015_Science.make_015_003_CancelUpScience(docId)));
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            if (null != currentModel && currentModel.IsUpgrade)
                QuickSkipUi.OpenScienceSpeedUpWin(currentModel);
        }

        private void _onClickFreeBtn(GameObject _go)
        {
            // Free completion sends the speed-up request with the ONE_PEACH gem type and fixed -1
            // and 0 arguments; the button is only visible when the remaining time is within the
            // free limit.
            if (null != currentModel && currentModel.IsUpgrade)
                WCGGSClientListener.instance.sendMesByLog(Writer_015_Science.make_015_002_SpeedUpScience(currentModel.RefData.Id, (int)EnumGem.ONE_PEACH, -1, 0));
        }

        private void _onClickHelpBtn(GameObject _go)
        {
            if (null == currentModel || !currentModel.IsUpgrade)
                return;
            // The flag and the button are cleared at once, so help can't be sent twice before the
            // server answers.
            currentModel.CanAskForHelp = false;
            ALUGUICommon.setGameObjEnable(wnd.upgradeInfo.helpBtn, false);
            // The doc id is passed as both the first and the third argument, with 1 as the second.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_038_GuildRequestHelp(currentModel.RefData.Id, 1, currentModel.RefData.Id);
        }

        private void _onClickDetailsBtn(GameObject _go)
        {
            // The details window is opened for the current doc id and level.
            if (null != currentModel)
                SLGBasicUIWnd<GuiWndApparatusInfo, GuiMonoApparatusInfo>.instance.OpenWnd(EArmsType.Science, currentModel.RefData.Id, currentModel.Level);
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            // Hides this window and the resource bar that _onShowWnd opened, then shows the return
            // window, if any, once.
            hideWnd();
            SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.hideWnd();
            if (null != returnWnd)
                returnWnd.UIMgrShow(null);
            returnWnd = null;
        }
    }
}
