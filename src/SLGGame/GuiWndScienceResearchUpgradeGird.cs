/*
 * Builds the row list under a science upgrade. RefreshListData clears the container and adds rows
 * in a fixed order: a queue header, busy queue entries, building requirements, item level
 * requirements, then resource costs. Each row is set up by its offset within its section.
 * _createItemWnd wires every row to the four click handlers below. Showing the grid stores the
 * timer callback and hiding it clears the callback, so RefreshQueueUpdateTime ticks rows only
 * while the grid is visible.
 */
using System;
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GuiWndScienceResearchUpgradeGird :
        _ATALUGUISubWndBasicContainer<
        GuiMonoBuildingUpgradeItem,
        GuiMonoBuildingUpgradeGrid,
        GuiWndScienceResearchUpgradeItem
        >
    {
        private System.Action<GuiWndScienceResearchUpgradeItem> refreshUpdateTimeAction = null;
        public GuiWndScienceResearchUpgradeGird(GuiMonoBuildingUpgradeGrid _containerMono, SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceTree> _wnd) : base(_containerMono)
        {
        }

        protected override GuiWndScienceResearchUpgradeItem _createItemWnd(GuiMonoBuildingUpgradeItem _itemMono)
        {

            return new GuiWndScienceResearchUpgradeItem(_itemMono)
            {
                //完成
                speedClickAction = _onClickSpeedBtn,
                //免费
                freeClickAction = _onClickFreeBtn,
                //跳转
                jumpClickAction = _onClickJumpBtn,

                //购买
                buyClickAction = _onClickBuyBtn,
            };
        }

        protected override void _onDiscard()
        {

        }

        protected override void _onHideWnd()
        {
            refreshUpdateTimeAction = null;
        }

        protected override void _onReset()
        {

        }

        protected override void _onShowWnd()
        {
            refreshUpdateTimeAction = _refreshUpdateTime;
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
            if (refreshUpdateTimeAction != null)
                refreshAllItem(refreshUpdateTimeAction);

        }

        public void RefreshListData(BaseBuildingModel info, ScienceItemModel scienceInfo)
        {
            clearAll();

            //队列情况
            int minQueueNum = Singleton<ScienceModel>.instance.upgradeQueue.Count
                < Singleton<CharacterMgr>.instance.HoldScienceUpgradeNum
            ? 0 : Singleton<ScienceModel>.instance.upgradeQueue.Count;              //正在进行队列数量

            // minQueueNum is 0 while the queue holds fewer entries than HoldScienceUpgradeNum, so
            // queue rows appear only when every slot is taken. With 2 of 2 slots busy,
            // RequireId1Length 1, two nonzero item levels and 3 cost types, the list is: row 0
            // header, rows 1-2 queue, row 3 building, rows 4-5 items, rows 6-8 costs.
            int ActiveQueueNum = minQueueNum + 1;       //正在进行队列数+1
            int ShowBuildingLevelNum = minQueueNum + scienceInfo.RefData.RequireId1Length + 1;
            int ShowItemLevelNum = minQueueNum + scienceInfo.RefData.RequireId1Length + GetRequireLevelCount(scienceInfo) + 1;
            int ShowEndNum = minQueueNum + scienceInfo.RefData.RequireId1Length + GetRequireLevelCount(scienceInfo) + scienceInfo.RefData.CostTypeLength + 1;

            GuiWndScienceResearchUpgradeItem tmpWnd = null;
            for (int i = 0; i < ShowEndNum; i++)
            {
                tmpWnd = addItemWnd();
                // When addItemWnd returns null that row is skipped, but i still advances, so later
                // rows keep their section offsets.
                if (tmpWnd != null)
                {
                    // Queue row i shows queue entry i - 1 because row 0 holds the header.
                    if (i >= 1 && i < ActiveQueueNum)
                    {
                        ScienceItemModel outInfo = Singleton<ScienceModel>.instance.upgradeQueue[i - 1];
                        tmpWnd.SetQueueItemInfo(outInfo, scienceInfo);
                    }
                    else if (i >= ActiveQueueNum && i < ShowBuildingLevelNum)
                    {
                        int index = i - ActiveQueueNum;
                        tmpWnd.SetRequireBuidlingLevelInfo(info, scienceInfo, index);
                    }
                    else if (i >= ShowBuildingLevelNum && i < ShowItemLevelNum)
                    {
                        int index = i - ShowBuildingLevelNum;
                        tmpWnd.SetRequireItemLevelInfo(scienceInfo, index);
                    }
                    else if (i >= ShowItemLevelNum && i < ShowEndNum)
                    {
                        int index = i - ShowItemLevelNum;
                        tmpWnd.SetResourcesItemInfo(scienceInfo, index);
                    }
                    else if (i == 0)
                    {
                        // Row 0 always ends up here, because every earlier range starts at 1 or
                        // higher.
                        tmpWnd.SetQueueInfo();
                    }
                }
            }
        }


        /// <summary>
        /// Counts only the nonzero RequireId2 entries, which is how many item level rows are shown.
        /// Entries 5, 0, 3 give 2.
        /// </summary>
        private int GetRequireLevelCount(ScienceItemModel upgradeRefData)
        {
            int count = 0;
            if (upgradeRefData.RefData.RequireId2Length > 0)
            {
                for (int i = 0; i < upgradeRefData.RefData.RequireId2Length; i++)
                {
                    int AssetLevel = upgradeRefData.RefData.RequireId2(i);
                    if (AssetLevel != 0)
                    {
                        count += 1;
                    }
                }
                return count;
            }
            return 0;
        }

        private void _refreshUpdateTime(GuiWndScienceResearchUpgradeItem item)
        {
            if (item != null)
                item.update();
        }

        private void _onClickSpeedBtn(ScienceItemModel uInfo, ScienceItemModel info)
        {
            QuickSkipUi.OpenScienceSpeedUpWin(uInfo);
        }

        private void _onClickFreeBtn(ScienceItemModel uInfo, ScienceItemModel info)
        {
            // Sends the speed-up message for this science's RefData.Id with the ONE_PEACH gem type
            // and the fixed arguments -1 and 0. No window is opened.
            WCGGSClientListener.instance.sendMesByLog(Writer_015_Science.make_015_002_SpeedUpScience(uInfo.RefData.Id, (int)EnumGem.ONE_PEACH, -1, 0));
        }

        /// <summary>
        /// 跳转
        /// </summary>
        /// <param name="state"></param>
        /// <param name="uid"></param>
        private void _onClickJumpBtn(int state, long uid)
        {
            // For BULIDING, uid goes to the building list. For SCIENCE, uid is narrowed to int and
            // opens the research window. Other states do nothing.
            if (state == (int)QuickState.BULIDING)
            {
                QuickSkipUi.OpenBulidingList(uid);
            }
            else if (state == (int)QuickState.SCIENCE)
            {
                SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance.ShowWnd((int)uid);//科技课题
            }
        }

        /// <summary>
        /// 购买
        /// </summary>
        /// <param name="type"></param>
        /// <param name="num"></param>
        private void _onClickBuyBtn(RefData.EnumItemType type, int num)
        {
            // Opens the resource bundle window with the item type and amount supplied by the row.
            SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(type, num);
        }

    }
}
