/*
 * Research window for one astrology type. OpenWnd stores the type id, and RefreshWnd rebuilds the
 * view from that type's AstrologyModel item in one of three mutually exclusive states: max level,
 * researching or ready. RefreshWnd runs on show and on each astrology upgrade, cancel, speed-up
 * and refresh message, while _update ticks the remaining time every second; all five registrations
 * live only between show and hide. Handlers re-check currentModel and its state, then send
 * Writer_017 requests or open the confirm, speed-up and info windows. Closing also hides the
 * shared resources bar that was opened on show.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 占星术研究界面：图标与效果描述、研究条件（队列、资源），
    /// 未研究时显示"研究"与"立即完成"（钻石）；研究中显示剩余时间与取消、加速、免费、求助；满级只显示满级。
    /// 占星术配置没有研究时间，研究时间一栏不显示。关闭时回到星相台。
    /// </summary>
    public class GUIWndAstrologyResearch : SLGBasicUIWnd<GUIWndAstrologyResearch, GUIMonoAstrologyResearch>
    {
        /// <summary>星相台同时研究的占星术数（建筑管理中星相台页只有一个研究位）</summary>
        public const int QUEUE_NUM = 1;

        private GUIWndScienceResearchIcon iconWin;
        private GUIWndAstrologyResearchDesc descWin;
        private GuiWndAstrologResearchUpgradeGird upgradeGird;
        /// <summary>占星术类型（AstrologyTypeDoc 的 id）</summary>
        private int passiveType;
        /// <summary>
        /// Model of the shown type, replaced on every RefreshWnd; handlers guard against it still
        /// being null.
        /// </summary>
        private AstrologyItemModel currentModel;
        /// <summary>立即完成需要的钻石（未研究时每次刷新重算）</summary>
        private int immediatelyCost;

        public GUIWndAstrologyResearch() : base(EALUIWndLayer.NORMAL) { }

        protected override string _monoAssetPath
        {
            get { return GUIMonoAstrologyResearch.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoAstrologyResearch.objName; }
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
            descWin = new GUIWndAstrologyResearchDesc(wnd.desc);
            upgradeGird = new GuiWndAstrologResearchUpgradeGird(wnd.upgradeGird);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.detailsBtn, _onClickDetailsBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeInfo.cancelBtn, _onClickCancelBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeInfo.speedBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeInfo.freeBtn, _onClickFreeBtn);
            ALUGUICommon.combineBtnClick(wnd.upgradeInfo.helpBtn, _onClickHelpBtn);
            ALUGUICommon.combineBtnClick(wnd.readyUpgradeInfo.upgradeBtn, _onClickUpgradeBtn);
            ALUGUICommon.combineBtnClick(wnd.readyUpgradeInfo.gradeInstantlyBtn, _onClickInstantlyBtn);
        }

        protected override void _onShowWnd()
        {
            SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.showWnd();
            RefreshWnd(null);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_ASTROLOGY_CALLABCK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_ASTROLOGY_CALLBACK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.REFRESH_ASTROLOGY_CALLBACK, RefreshWnd);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_ASTROLOGY_CALLABCK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_ASTROLOGY_CALLBACK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.REFRESH_ASTROLOGY_CALLBACK, RefreshWnd);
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
        /// 打开某项占星术（占星术类型 id，即 AstrologyDoc.PassiveType）的研究界面
        /// </summary>
        public void OpenWnd(int _passiveType)
        {
            passiveType = _passiveType;
            // If the window is already loaded and visible it refreshes in place; otherwise showWnd
            // runs, and its show hook calls RefreshWnd with the new type.
            if (isLoaded && IsShow)
                RefreshWnd(null);
            else
                showWnd();
        }

        private void RefreshWnd(object _obj)
        {
            if (null == wnd)
                return;
            // Fetched anew on every refresh, so level and research state always come from the
            // current model data.
            currentModel = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(passiveType);
            iconWin.InitWin(currentModel.GetIconModel());
            descWin.InitWin(currentModel);

            // isUpgrade is forced false at max level, so exactly one of maxGo, upgradeInfo and
            // readyUpgradeInfo is enabled; for example, a level below max that is not researching
            // shows only the ready panel.
            bool isMax = currentModel.IsAchieveHorizontalLine();
            bool isUpgrade = !isMax && currentModel.IsUpgrade;
            ALUGUICommon.setGameObjEnable(wnd.maxGo, isMax);
            ALUGUICommon.setGameObjEnable(wnd.upgradeInfo.parentGo, isUpgrade);
            ALUGUICommon.setGameObjEnable(wnd.upgradeInfo.parentFunGo, isUpgrade);
            ALUGUICommon.setGameObjEnable(wnd.readyUpgradeInfo.parentGo, !isMax && !isUpgrade);
            ALUGUICommon.setGameObjEnable(wnd.readyUpgradeInfo.parentFunGo, !isMax && !isUpgrade);
            ALUGUICommon.setGameObjEnable(wnd.timeGo.parentGo, false);

            // Returning here skips the grid and both branches below, leaving immediatelyCost as an
            // earlier refresh set it.
            if (isMax)
            {
                if (null != upgradeGird)
                    upgradeGird.hideWnd();
                return;
            }

            if (null != upgradeGird)
            {
                upgradeGird.showWnd();
                upgradeGird.RefreshListData(currentModel);
            }

            if (isUpgrade)
            {
                ALUGUICommon.setLabelTxt(wnd.upgradeInfo.upgradeNameTxt, SLGLanguageSqlite.instance.GetLanguage(currentModel.TypeRefData.AstrologyName));
                ALUGUICommon.setLabelTxt(wnd.upgradeInfo.currentLevel, SLGLanguageSqlite.instance.getLanguage("Level", currentModel.Level));
                // The next level is current + 1, so research from level 3 shows 3 and 4.
                ALUGUICommon.setLabelTxt(wnd.upgradeInfo.nextLevel, SLGLanguageSqlite.instance.getLanguage("Level", currentModel.Level + 1));
                _refreshUpgradeTime();
            }
            else
            {
                // The instant-complete button reuses this cached figure, so the cost it confirms
                // matches the label.
                immediatelyCost = PriceExchangeMgr.instance.getImmediatelyCostDiamond(PriceExchangeType.AstrologyPriceExchange, currentModel.RefData, 0);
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
            // Ticks do nothing while no model or prefab is loaded.
            if (null == wnd || null == currentModel)
                return;
            if (currentModel.IsUpgrade)
                _refreshUpgradeTime();
            // The grid's queue time refreshes every second, even when this type is not
            // researching.
            if (null != upgradeGird)
                upgradeGird.RefreshQueueUpdateTime();
        }

        private bool _checkQueue()
        {
            // With QUEUE_NUM at 1, any entry in the shared queue blocks a new research, whatever
            // its type.
            if (Singleton<AstrologyModel>.instance.upgradeQueue.Count >= QUEUE_NUM)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("AstrologyResearching1"));
                return false;
            }
            return true;
        }

        private void _onClickUpgradeBtn(GameObject _go)
        {
            if (null == currentModel || !_checkQueue())
                return;
            AstrologyDoc doc = currentModel.RefData;
            // 第一项不够的资源打开补充界面，不发请求
            if (UpgradeItemWndUtil.OpenLackingCost(doc.CostTypeLength, (i) => doc.CostType(i).Value))
                return;
            // 2：按时间研究
            WCGGSClientListener.instance.sendMesByLog(Writer_017_Astrology.make_017_001_UpAstrologySkill(doc.Id, 2));
        }

        private void _onClickInstantlyBtn(GameObject _go)
        {
            if (null == currentModel)
                return;
            // The id is copied before the confirm, so the callback sends the doc that was shown at
            // the click even if a later refresh replaces currentModel.
            int docId = currentModel.RefData.Id;
            // 1：钻石立即完成
            UpgradeItemWndUtil.ConfirmInstantly(immediatelyCost,
                () => WCGGSClientListener.instance.sendMesByLog(Writer_017_Astrology.make_017_001_UpAstrologySkill(docId, 1)));
        }

        private void _onClickCancelBtn(GameObject _go)
        {
            if (null == currentModel || !currentModel.IsUpgrade)
                return;
            int docId = currentModel.RefData.Id;
            // Cancel asks for confirmation first; the request is only sent from the confirm
            // callback.
            UpgradeItemWndUtil.ConfirmCancel(() => WCGGSClientListener.instance.sendMesByLog(Writer_017_Astrology.make_017_003_CancelAstrologySkill(docId)));
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            if (null != currentModel && currentModel.IsUpgrade)
                QuickSkipUi.OpenAstrologySpeedUpWin(currentModel, null, null);
        }

        private void _onClickFreeBtn(GameObject _go)
        {
            // Sent as a speed-up request with the ONE_PEACH gem type; only ShowUpgradeTime makes
            // this button visible.
            if (null != currentModel && currentModel.IsUpgrade)
                WCGGSClientListener.instance.sendMesByLog(Writer_017_Astrology.make_017_002_SpeedUpAstrologySkill(currentModel.RefData.Id, (int)EnumGem.ONE_PEACH, -1, 0));
        }

        private void _onClickHelpBtn(GameObject _go)
        {
            if (null == currentModel || !currentModel.IsUpgrade)
                return;
            // The flag and the button are cleared locally before sending, so a second press is not
            // possible while the reply is pending.
            currentModel.CanAskForHelp = false;
            ALUGUICommon.setGameObjEnable(wnd.upgradeInfo.helpBtn, false);
            int docId = currentModel.RefData.Id;
            // 2：占星术求助
            Singleton<GuildMgr>.instance.Send_GCWriter_010_038_GuildRequestHelp(docId, 2, docId);
        }

        private void _onClickDetailsBtn(GameObject _go)
        {
            // Opens the info window at the current level, under the astrology arms type.
            if (null != currentModel)
                SLGBasicUIWnd<GuiWndApparatusInfo, GuiMonoApparatusInfo>.instance.OpenWnd(EArmsType.Astrology, currentModel.RefData.Id, currentModel.Level);
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            // The resources bar opened in _onShowWnd is hidden only here, and the tree window is
            // shown in place of this one.
            hideWnd();
            SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.hideWnd();
            GUIWndAstrologyTree.instance.showWnd();
        }
    }
}
