/*
 * Builds the detail list for one building's upgrade as a container of GuiWndBuildingUpgradeItem
 * rows and routes each row's buttons to their actions. RefreshListData clears the list and lays
 * out, in order, a queue title, the upgrade queue entries, the requirements from the upgrade row
 * and then the resource costs. Index ranges worked out from the counts decide which fill method
 * each row gets. refreshQueueUpdateTime lets the owner refresh every row's timer.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;


namespace SLGGame
{
    public class GuiWndBuildingUpgradeGird : _ATALUGUISubWndBasicContainer<GuiMonoBuildingUpgradeItem, GuiMonoBuildingUpgradeGrid, GuiWndBuildingUpgradeItem>
    {
        BaseBuildingModel currentInfo;
        public GuiWndBuildingUpgradeGird(GuiMonoBuildingUpgradeGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GuiWndBuildingUpgradeItem _createItemWnd(GuiMonoBuildingUpgradeItem _itemMono)
        {
            return new GuiWndBuildingUpgradeItem(_itemMono)
            {
                speedClickAction = _onClickSpeedBtn,
                freeClickAction = _onClickFreeBtn,
                jumpClickAction = _onClickJumpBtn,
                buyClickAction = _onClickBuyBtn
            };
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            
        }

        public override void showWnd()
        {
            base.showWnd();
        }

        public void refreshQueueUpdateTime()
        {
            refreshAllItem(_refreshUpdateTime);
        }

        public void RefreshListData(BaseBuildingModel info, BuildingUpgrade upgradeRefData)
        {
            // Clearing first keeps rows from a previous building from being left in front of the
            // new ones.
            clearAll();
            currentInfo = info;
            // --等级提升队列
            var queueItemsNum = CityBuildModel.instance.upgradeQueue.Count < CharacterMgr.instance.HoldUpgradeNum
                ? 0
                : CityBuildModel.instance.upgradeQueue.Count;
            //  --等级提升队列标题Item占位
            var requireTitleNum = queueItemsNum + 1;
            //  --等级提升需求Items(段位勋章、其他建筑)
            var allRequireNum = queueItemsNum + upgradeRefData .RequireIdLength+ 1;

            //  --提升所需消耗
            var allCostNum = queueItemsNum + upgradeRefData.RequireIdLength+ upgradeRefData .BuildingUpgradeCostLength + 1;
            GuiWndBuildingUpgradeItem uiItem = null;
            // With 3 queued upgrades, HoldUpgradeNum 3, 2 requirements and 3 costs: queueItemsNum
            // is 3, requireTitleNum 4, allRequireNum 6 and allCostNum 9. Row 0 is the title, rows
            // 1–3 show queue entries 0–2, rows 4–5 show requirements 0–1, and rows 6–8 show costs
            // 0–2. With only 2 queued, queueItemsNum is 0 and requirements start at row 1.
            for (var i = 0; i < allCostNum; i++)
            {
                uiItem = addItemWnd();
                if (uiItem != null)
                {
                    if (i >= 1 && i < requireTitleNum) //  --等级提升队列Items
                    {
                        var requireModel = CityBuildModel.instance.upgradeQueue[i - 1];
                        uiItem.SetQueueItemInfo(info,requireModel);
                    }
                    else if (i >= requireTitleNum && i < allRequireNum) //  --等级提升需求Items(段位勋章、其他建筑)
                    {
                        var index = i - requireTitleNum;
                        uiItem.SetRequireItemInfo(info, upgradeRefData,index);
                    }
                    else if (i >= allRequireNum && i < allCostNum) //  --提升所需消耗
                    {
                        var index = i - allRequireNum;
                        uiItem.SetResourcesItemInfo(info, upgradeRefData,index);
                    }
                    else if (i == 0) //  --等级提升队列标题Item
                    {
                        // Checked last because row 0 fails every range above, since
                        // requireTitleNum is at least 1.
                        uiItem.SetQueueInfo();
                    }
                }
            }
        }

        void _refreshUpdateTime(GuiWndBuildingUpgradeItem item)
        {
            if (item != null)
            {
                item.update();
            }
        }

        void _onClickSpeedBtn(BaseBuildingModel info)
        {
            // The building list window is hidden before the speed-up window opens.
            SLGBasicUIWnd<GuiWndBuildingList, GuiMonoBuildingList>.instance.hideWnd(null);
            QuickSkipUi.OpenBuildingSpeedUpWin(info, null);
        }

        void _onClickFreeBtn(BaseBuildingModel buildingInfo)
        {
            // Sends the speed-up request for this building straight to the server, with no
            // confirmation step.
            WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_004_SpeedUpBldg(
                buildingInfo.BuildingUid, 1, -1, 0));
        }

        void _onClickJumpBtn(int id)
        {
            // Broadcasts the required building's id as a message, leaving the handling to its
            // listeners.
            SlgMsgSend.SendMsg(SlgMsgType.SELECT_REQUIRE_BUILDING,id);
        }

        void _onClickBuyBtn(EnumItemType type,int num)
        {
            SLGBasicUIWnd<GUIWndResBundleUse,GUIMonoResBundleUse>.instance.OpenWindow(type, num);
        }
    }
}
