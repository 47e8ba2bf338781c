/*
 * Shows the speed-up list: one or two leading rows for finishing with diamonds or for free, then
 * one row for each speed-up item the player owns. initData stores the callback interface.
 * getItemList sets the leading-row count and layout state, fills and trims infoList, and works out
 * the diamond cost. initAllItem then sets the row count, and _refreshItemwnd hands each row its
 * data. update counts Time.deltaTime, so it expects a call each frame: every second it refreshes
 * the countdowns, every tenth second it recomputes the cost, and it rebuilds the list once the
 * remaining time becomes free. Row clicks come back here with an index into infoList.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using DG.Tweening;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SLGGame
{
    // 加速界面
    public class GuiWndSpeedUpGird : _AALUGUIBasicGridSubWnd<GuiMonoSpeedUpItem, GuiMonoSpeedUpGrid, GuiWndSpeedUpItem>
    {
        //当前回调接口
        private _SpeedUpWndInterface currentInterface;

        //物品信息
        private List<ItemInfo> infoList;

        //特定条目个数
        private int preposeNum;

        //状态
        private int preposeState;

        /// <summary>
        /// Diamond price for finishing at once. getItemList sets it and every tenth tick of update
        /// refreshes it; a value of 0 makes the diamond row show the free text.
        /// </summary>
        private int goldCost;

        /// <summary>
        /// Seconds gathered since the last tick. _onShowWnd sets it to 1 so the first update call
        /// after showing ticks at once.
        /// </summary>
        private float totalUpdateTime;
        /// <summary>
        /// Counts one-second ticks. At 10 the diamond cost is recomputed and the counter resets, so
        /// the shown cost can lag the remaining time by up to ten seconds.
        /// </summary>
        private float totalUpdateGoldTime;

        /// <summary>
        /// Cleared when the remaining time falls within the free threshold, which stops update from
        /// ticking. Only the constructor and _onShowWnd set it again.
        /// </summary>
        private bool isUpdate;

        /// <summary>
        /// Per-row action passed to refreshAllItem. It is set on show and nulled on hide.
        /// </summary>
        private Action<GuiWndSpeedUpItem, int> refreshFreeItemUpdateAction;

        /// <summary>
        /// Rows last filled with a leading row or an item, each listed once. initData clears it.
        /// </summary>
        public List<GuiWndSpeedUpItem> speedUpItemList;

        public GuiWndSpeedUpGird(GuiMonoSpeedUpGrid _containerMono) : base(_containerMono)
        {
            isUpdate = true;
        }

        protected override GuiWndSpeedUpItem _createItemWnd(GuiMonoSpeedUpItem _itemMono)
        {
            // Every row sends its button clicks back to this grid, passing the row's index into
            // infoList.
            return new GuiWndSpeedUpItem(_itemMono)
            {
                freeBtnAction = _onClickFreeBtn,
                diamondSpeedBtnAction = _onClickDiamondSpeedBtn,
                continuityBtnAction = _onClickContinuityBtn,
                doneBtnAction = _onClickDoneBtn
            };
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
            refreshFreeItemUpdateAction = null;
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            isUpdate = true;
            totalUpdateTime = 1;
            totalUpdateGoldTime = 0;
            refreshFreeItemUpdateAction = _refreshFreeItemUpdate;
        }

        protected override void _onWndInitDone()
        {
            infoList = new List<ItemInfo>();
            speedUpItemList = new List<GuiWndSpeedUpItem>();
        }

        protected override void _refreshItemwnd(GuiWndSpeedUpItem _itemWnd, int _itemIdx)
        {
            if (infoList == null)
            {
                return;
            }

            ItemInfo data = null;
            // Rows below preposeNum are the fixed diamond or free rows and get null data; row
            // preposeNum + k shows infoList[k]. For example, with preposeNum 2, row 2 shows
            // infoList[0].
            if (_itemIdx >= preposeNum && _itemIdx < (infoList.Count + preposeNum))
            {
                data = infoList[_itemIdx - preposeNum];
            }

            // Called even when data is null. The row itself does nothing if it sits past the
            // leading rows and has no item.
            _itemWnd.setItemInfo(currentInterface, data, preposeNum, preposeState, goldCost, _itemIdx);

            if (data != null
                || _itemIdx < preposeNum)
            {
                // Removing before adding keeps one entry per row and moves a refilled row to the
                // end.
                if (speedUpItemList.Contains(_itemWnd))
                {
                    speedUpItemList.Remove(_itemWnd);
                }
                speedUpItemList.Add(_itemWnd);
            }
        }

        protected void _refreshFreeItemUpdate(GuiWndSpeedUpItem _itemWnd, int _itemIdx)
        {
            if (_itemWnd == null)
            {
                return;
            }

            // The countdown passed on is the remaining time minus FreeTime. For example, 400 s
            // remaining with a FreeTime of 300 gives 100.
            float time = currentInterface.GetUpgradeTime();
            _itemWnd.update(time <= Singleton<CharacterMgr>.instance.FreeTime, (int) (time - Singleton<CharacterMgr>.instance.FreeTime), goldCost);
        }

        public void refreshFreeItemUpdate()
        {
            refreshAllItem(refreshFreeItemUpdateAction);
        }

        public void update()
        {
            if (!isUpdate)
            {
                return;
            }
            // Ticks once per gathered second. Any time beyond one second is dropped, because the
            // counter is reset to 0 after the tick.
            totalUpdateTime += Time.deltaTime;
            if (totalUpdateTime >= 1)
            {
                totalUpdateGoldTime += 1;

                float time = currentInterface.GetUpgradeTime();

                if (totalUpdateGoldTime >= 10)
                {
                    totalUpdateGoldTime = 0;
                    goldCost = PriceExchangeMgr.instance.getImmediatelyCostDiamond(currentInterface.priceType, currentInterface.GetRefData(), time, false);
                }

                refreshFreeItemUpdate();
                totalUpdateTime = 0;

                // When the remaining time is within the free threshold, ticking stops and the list
                // is rebuilt. Outside recruit/cure and wall recovery, the rebuild switches the
                // leading rows to the free-only layout.
                if (time <= Singleton<CharacterMgr>.instance.FreeTime)
                {
                    isUpdate = false;
                    initData(currentInterface);
                }
            }
        }

        public void initData(_SpeedUpWndInterface info)
        {
            currentInterface = info;
            // getItemList must set preposeNum and infoList before initAllItem sizes the grid from
            // them.
            speedUpItemList.Clear();
            getItemList();
            initAllItem();
        }

        private void initAllItem()
        {
            if (infoList != null)
            {
                // Row count is the leading rows plus the items; for example, 2 leading rows and 3
                // items give 5 rows.
                int count = infoList.Count + preposeNum;
                setItemCount(count);
            }
        }

        //获取显示前置条数
        private void getListCount()
        {
            // preposeState tells each row which leading layout to draw: 1 is the diamond row only,
            // 2 the free row only, 3 the diamond row followed by the free row.
            preposeNum = 0;

            // Recruit/cure and wall recovery always show just the diamond row, whatever the
            // remaining time.
            if (currentInterface.winType == SpeedWinType.RecruitOrCureSpeed
                || currentInterface.winType == SpeedWinType.WallRecoverSpeed)
            {
                preposeNum = 1;
                preposeState = 1;
            }
            else
            {
                float time = currentInterface.GetUpgradeTime();
                if (time > Singleton<CharacterMgr>.instance.FreeTime)
                {
                    preposeNum = 2;
                    preposeState = 3;
                }
                else
                {
                    preposeNum = 1;
                    preposeState = 2;
                }
            }
        }

        //获取道具列表
        private void getItemList()
        {
            getListCount();
            infoList.Clear();

            float currentTime = currentInterface.GetUpgradeTime();

            goldCost = PriceExchangeMgr.instance.getImmediatelyCostDiamond(currentInterface.priceType, currentInterface.GetRefData(), currentTime, false);

            // When finishing is already free and the type is neither exception, infoList stays
            // empty and only the free row is shown.
            if (currentTime > Singleton<CharacterMgr>.instance.FreeTime || currentInterface.winType == SpeedWinType.RecruitOrCureSpeed || currentInterface.winType == SpeedWinType.WallRecoverSpeed)
            {
                infoList = Singleton<ItemMgr>.instance.GetSpeedUpItemList(EnumSpeedUpType.General, currentInterface.speedItemType);
                // Items whose type isn't General sort first; after that, items go in ascending
                // Time order.
                infoList.Sort((ItemInfo info1, ItemInfo info2) =>
                {

                    SpeedUp speedUp1 = SpeedUpTable.SpeedUpsByKey(info1.itemRef.Id);
                    SpeedUp speedUp2 = SpeedUpTable.SpeedUpsByKey(info2.itemRef.Id);

                    if (speedUp1.SpeedUpType != EnumSpeedUpType.General && speedUp2.SpeedUpType == EnumSpeedUpType.General)
                    {
                        return -1;
                    }

                    if (speedUp1.SpeedUpType == EnumSpeedUpType.General && speedUp2.SpeedUpType != EnumSpeedUpType.General)
                    {
                        return 1;
                    }
                    
                    if (speedUp1.Time < speedUp2.Time)
                    {
                        return -1;
                    }

                    if (speedUp1.Time > speedUp2.Time)
                    {
                        return 1;
                    }

                    return 0;
                });

                // Walking backwards collects the General items longer than the remaining time in
                // descending Time order, so the last entry is the shortest of them.
                List<ItemInfo> largeList = new List<ItemInfo>();
                for (int i = infoList.Count - 1; i >= 0; i--)
                {
                    ItemInfo tempInfo = infoList[i];
                    SpeedUp speedUp = SpeedUpTable.SpeedUpsByKey(tempInfo.itemRef.Id);
                    if (speedUp.Time > currentTime && speedUp.SpeedUpType == EnumSpeedUpType.General)
                    {
                        largeList.Add(tempInfo);
                    }
                }

                List<ItemInfo> singletonList = new List<ItemInfo>();
                // Does the same for items of the window's own speed-up type, when that type isn't
                // General.
                if (currentInterface.speedItemType != EnumSpeedUpType.General)
                {
                    for (int i = infoList.Count - 1; i >= 0; i--)
                    {
                        ItemInfo tempInfo = infoList[i];
                        SpeedUp speedUp = SpeedUpTable.SpeedUpsByKey(tempInfo.itemRef.Id);
                        if (speedUp.Time > currentTime && currentInterface.speedItemType == speedUp.SpeedUpType)
                        {
                            singletonList.Add(tempInfo);
                        }
                    }
                }

                // Removes every collected item but the last, so only the shortest item that
                // exceeds the remaining time stays. For example, with 3000 s left and General
                // items of 3600, 10800 and 28800 s, largeList is [28800, 10800, 3600] and only the
                // 3600 s item remains.
                for (int i = 0; i < largeList.Count - 1; i++)
                {
                    infoList.Remove(largeList[i]);
                }

                for (int i = 0; i < singletonList.Count - 1; i++)
                {
                    infoList.Remove(singletonList[i]);
                }
            }
        }

        //菜单回调函数
        public void _onClickDoneBtn(int index)
        {
            // index is the row's currentIndex, which is its row number minus preposeNum.
            if (index >= infoList.Count)
            {
                return;
            }

            // The item is used only while the player still holds it; the interface receives its
            // reference Id.
            if (infoList[index].count > 0)
            {
                currentInterface.onClickDoneBtn(infoList[index].itemRef.Id);
            }
        }

        //菜单回调函数
        public void _onClickDiamondSpeedBtn(int index)
        {
            // If the diamond balance is below goldCost, a confirm box opens whose confirm action
            // shows the recharge gift bag list. Otherwise the interface performs the diamond
            // speed-up.
            if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) < goldCost)
            {
                var content = SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond");
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(content, () =>
                {
                    // 跳转至钻石充值
                    SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd(null);
                });
            }
            else
            {
                currentInterface.onClickDiamondSpeedBtn();
            }
        }

        //菜单回调函数
        public void _onClickFreeBtn(int index)
        {
            // The row has already checked the free threshold before this runs.
            currentInterface.onClickFreeBtn();
        }

        public void _onClickContinuityBtn(int index)
        {
            // The item-use window is shown first, and then initWnd gives it the chosen item and
            // the interface.
            SLGBasicUIWnd<GuiWndSpeedUpItemUse, GuiMonoSpeedUpItemUse>.instance.showWnd(null);
            SLGBasicUIWnd<GuiWndSpeedUpItemUse, GuiMonoSpeedUpItemUse>.instance.initWnd(infoList[index], currentInterface);
        }
    }
}
