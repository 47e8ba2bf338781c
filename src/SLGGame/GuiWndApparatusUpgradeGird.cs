/*
 * Builds the rows of the apparatus upgrade panel and routes their buttons. RefreshListData lays
 * the rows out in three sections: the entries of the shared upgrade queue, then the building-level
 * requirements, then the resource costs. Each row gets four callbacks when it is created; they
 * open other windows or send a free speed-up message. The per-row timer refresh is active only
 * between showWnd and hideWnd.
 */
using GarvaFen;
using System;

namespace SLGGame
{
    public class GuiWndApparatusUpgradeGird : _ATALUGUISubWndBasicContainer<GuiMonoBuildingUpgradeItem, GuiMonoBuildingUpgradeGrid, GuiWndApparatusUpgradeItem>
    {
        private Action<GuiWndApparatusUpgradeItem> refreshUpdateTimeAction;
        private ApparatusItemModel currentModel;

        public GuiWndApparatusUpgradeGird(GuiMonoBuildingUpgradeGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GuiWndApparatusUpgradeItem _createItemWnd(GuiMonoBuildingUpgradeItem _itemMono)
        {
            // The callbacks are attached once per created row, so all rows share this container's
            // handlers.
            return new GuiWndApparatusUpgradeItem(_itemMono) { speedClickAction = new Action<ApparatusItemModel, BaseBuildingModel>(this._onClickSpeedBtn), freeClickAction = new Action<ApparatusItemModel, BaseBuildingModel>(this._onClickFreeBtn), jumpClickAction = new Action<int, long>(this._onClickJumpBtn), buyClickAction = new Action<RefData.EnumItemType, int>(this._onClickBuyBtn) };
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
            // With this cleared, RefreshQueueUpdateTime does nothing while the panel is hidden.
            this.refreshUpdateTimeAction = null;
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            this.refreshUpdateTimeAction = new Action<GuiWndApparatusUpgradeItem>(this._refreshUpdateTime);
        }

        protected override void _onWndInitDone()
        {
        }

        public override void showWnd()
        {
            base.showWnd();
        }

        public void RefreshQueueUpdateTime()
        {
            if (this.refreshUpdateTimeAction != null)
            {
                this.refreshAllItem(this.refreshUpdateTimeAction);
            }
        }

        /// <summary>
        /// clearAll runs first so rows do not pile up across refreshes. Example: a queue of 1, 2
        /// requirements and 3 cost types give 6 rows: row 0 is queue[0], rows 1–2 are requirements
        /// 0–1, and rows 3–5 are costs 0–2.
        /// </summary>
        public void RefreshListData(BaseBuildingModel info, ApparatusItemModel upgradeRefData)
        {
            this.clearAll();
            this.currentModel = upgradeRefData;
            int count = ApparatusModel.instance.upgradeQueue.Count;
            int requireBuildingLength = upgradeRefData.RefData.RequireBuildingLength;
            int costTypeLength = upgradeRefData.RefData.CostTypeLength;
            int rowCount = (count + requireBuildingLength) + costTypeLength;
            GuiWndApparatusUpgradeItem item = null;
            for (int i = 0; i < rowCount; i++)
            {
                item = this.addItemWnd();
                // A null row is skipped, but i still advances, so the rows after it keep their
                // sections.
                if (item != null)
                {
                    if ((count > 0) && (i < count))
                    {
                        ApparatusItemModel refData = ApparatusModel.instance.upgradeQueue[i];
                        item.SetQueueItemInfo(info, refData);
                    }
                    else if ((i >= count) && (i < (count + requireBuildingLength)))
                    {
                        int index = i - count;
                        item.SetRequireBuidlingLevelInfo(info, upgradeRefData, index);
                    }
                    else if ((i >= (count + requireBuildingLength)) && (i < ((count + requireBuildingLength) + costTypeLength)))
                    {
                        int _index = (i - count) - requireBuildingLength;
                        item.SetResourcesItemInfo(upgradeRefData, _index);
                    }
                }
            }
        }

        private void _refreshUpdateTime(GuiWndApparatusUpgradeItem item)
        {
            if (item != null)
            {
                item.update();
            }
        }

        private void _onClickSpeedBtn(ApparatusItemModel info, BaseBuildingModel buildingInfo)
        {
            // The apparatus window is hidden while the speed-up window is open, and the close
            // callback shows it again.
            SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.hideWnd(null);
            QuickSkipUi.OpenApparatusSpeedUpWin(info, new Action(() =>
            {
                SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.showWnd(null);
            }));
        }

        private void _onClickFreeBtn(ApparatusItemModel info, BaseBuildingModel buildingInfo)
        {
            // Sends the same free speed-up message as ApparatusSpeedUpInterface.onClickFreeBtn,
            // but without opening a window.
            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_013_SpeedApparatus(info.RefData.Id, 1, -1, 0));
        }

        /// <summary>
        /// state is ignored; only uid reaches the building list.
        /// </summary>
        private void _onClickJumpBtn(int state, long uid)
        {
            QuickSkipUi.OpenBulidingList(uid);
        }

        private void _onClickBuyBtn(RefData.EnumItemType type, int num)
        {
            SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(type, num);
        }
    }
}
