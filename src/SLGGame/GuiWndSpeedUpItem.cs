/*
 * Draws one row of the speed-up list and turns its button presses into index callbacks. The grid
 * calls setItemInfo for each row, which picks one of three layouts from the leading-row count, the
 * layout state and the row index: a diamond row, a free row, or an owned item with use and
 * use-many buttons. It also stores the row's index into the grid's item list and flags whether the
 * row is the free or diamond row. update reads those flags on each grid tick to refresh the
 * countdown text or the diamond cost. Each of the four buttons calls its matching Action with the
 * stored index.
 */
using UnityEngine;
using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SLGGame
{
    //条目
    public class GuiWndSpeedUpItem : _ATALUGUIBasicGridItemWnd<GuiMonoSpeedUpItem>
    {
        /// <summary>
        /// Row index minus the number of leading rows. It is negative for the diamond and free
        /// rows, and a 0-based index into the grid's item list for item rows.
        /// </summary>
        private int currentIndex;

        //是否免费条目
        private bool isFreeItem;
    
        //是否金币条目
        private bool isGoldItem;

        //当前接口
        private _SpeedUpWndInterface currentInerface; 

        //道具控件
        private GUIWndBackpackItem item;

        /// <summary>
        /// The grid sets these when it creates the row, and _onDiscard clears them. Each one
        /// receives currentIndex.
        /// </summary>
        public Action<int> freeBtnAction;
        public Action<int> diamondSpeedBtnAction;
        public Action<int> continuityBtnAction;
        public Action<int> doneBtnAction;

        //免费描述
        private string speedUpFreeDesNotYet;
        /// <summary>
        /// Both texts load once in _onWndInitDone. The not-yet text is a format string that takes
        /// the countdown.
        /// </summary>
        private string speedUpFreeDesOK;

        private Color currentColor;

        public GuiWndSpeedUpItem(GuiMonoSpeedUpItem _wnd) : base(_wnd)
        {
            currentColor = DmConstant.DmColorResItemBase;
        }

        protected override void _onDiscard()
        {
            freeBtnAction = null;
            diamondSpeedBtnAction = null;
            continuityBtnAction = null;
            doneBtnAction = null;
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
            if (null == wnd)
            {
                return;
            }

            // Buttons are bound only once, and each click reads currentIndex when it happens, so a
            // reused row needs no rebinding.
            item = new GUIWndBackpackItem(wnd.item);

            wnd.doneBtn.combineBtnClick(_onClickDoneBtn);
            wnd.diamondSpeedBtn.combineBtnClick(_onClickSpeedBtn);
            wnd.freeBtn.combineBtnClick(_onClickFreeBtn);
            wnd.continuityBtn.combineBtnClick(_onClickContinuityBtn);

            speedUpFreeDesNotYet = SLGLanguageSqlite.instance.GetLanguage("SpeedUpFreeDesNotYet");
            speedUpFreeDesOK = SLGLanguageSqlite.instance.GetLanguage("SpeedUpFreeDesOK");
        }

        public void setItemInfo(_SpeedUpWndInterface info, ItemInfo data, int _preposeNum, int _state, int goldCost, int _index)
        {
            if (null == wnd)
            {
                return;
            }

            // A row past the leading rows with no item is left as it was.
            if (data == null && _index >= _preposeNum)
            {
                return;
            }

            currentInerface = info;
            currentIndex = _index - _preposeNum;

            // Reset on every call so that a recycled row now showing an item no longer reacts to
            // update.
            isFreeItem = false;
            isGoldItem = false;

            // States 1 and 2 have a single leading row at index 0; state 3 has the diamond row at
            // 0 and the free row at 1.
            if (_state == 1)
            {
                //钻石
                if (_index == 0)
                {
                    isGoldItem = true;
                    setDiamondSpeedItem(goldCost);
                }
            }
            else if (_state == 2)
            {
                //免费
                if (_index == 0)
                {
                    isFreeItem = true;
                    float time = info.GetUpgradeTime();
                    // For recruit/cure the free button is hidden, but the row still shows the
                    // countdown.
                    bool isVisible = !(currentInerface.winType == SpeedWinType.RecruitOrCureSpeed);
                    // Passes the raw remaining time, because setFreeSpeedItem subtracts FreeTime
                    // itself.
                    setFreeSpeedItem(isVisible, time <= Singleton<CharacterMgr>.instance.FreeTime, (int) time);
                }
            }
            else
            {
                if (_index == 0)
                {
                    isGoldItem = true;
                    setDiamondSpeedItem(goldCost);
                }
                else if (_index == 1)
                {
                    isFreeItem = true;
                    float time = info.GetUpgradeTime();
                    bool isVisible = !(currentInerface.winType == SpeedWinType.RecruitOrCureSpeed);
                    setFreeSpeedItem(isVisible, time <= Singleton<CharacterMgr>.instance.FreeTime, (int)time);
                }
            }

            // Item rows show the use button and the item icon; the use-many button appears only
            // when more than one is held.
            if (_index >= _preposeNum)
            {
                item.SetItemData(data, true, true);
                wnd.itemDes.setLabelTxt(SLGLanguageSqlite.instance.GetLanguage(data.itemRef.Des));
                wnd.doneBtn.setGameObjEnable();
                wnd.continuityBtn.setGameObjEnable(data.count > 1);
                wnd.freeBtn.setGameObjDisable();
                wnd.diamondSpeedBtn.setGameObjDisable();
                wnd.itemIconGo.setGameObjEnable();
                wnd.numGo.setGameObjEnable();
                wnd.diamondIconGo.setGameObjDisable();
                wnd.freeIconGo.setGameObjDisable();
            }
        }

        public void setDiamondSpeedItem(int goldCost)
        {
            //道具按钮置灰，只有一个钻石加速按钮，并禁用特定按钮组件.
            wnd.itemName.setLabelTxt(SLGLanguageSqlite.instance.GetLanguage("SpeedUpDiamond"));
            wnd.itemDes.setLabelTxt(SLGLanguageSqlite.instance.GetLanguage("SpeedUpDiamondDes"));
            wnd.diamondSpeedBtn.setGameObjEnable();
            wnd.diamondIconGo.setGameObjEnable();
            wnd.freeIconGo.setGameObjDisable();
            wnd.itemIconGo.setGameObjDisable();
            wnd.doneBtn.setGameObjDisable();
            wnd.continuityBtn.setGameObjDisable();
            wnd.freeBtn.setGameObjDisable();
            wnd.numGo.setGameObjDisable();
            // A cost of 0 shows the localized free text instead of a count.
            if (goldCost == 0)
            {
                wnd.goldCost.setLabelTxt(SLGLanguageSqlite.instance.GetLanguage("$Free"));
            }
            else
            {
                // The label text comes from ItemMgr.GetBasicNeedCount, given the diamond balance
                // and the cost.
                wnd.goldCost.setLabelTxt(Singleton<ItemMgr>.instance.GetBasicNeedCount(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond), goldCost));
            }
        }

        public void setFreeSpeedItem(bool isVisible, bool isTime, int time)
        {
            wnd.itemName.setLabelTxt(SLGLanguageSqlite.instance.GetLanguage("SpeedUpFree"));
            // isTime is true when the remaining time is within FreeTime. Otherwise the text shows
            // the remaining time minus FreeTime; for example, 900 s remaining with a FreeTime of
            // 300 shows 600 s.
            if (isTime)
            {
                wnd.itemDes.setLabelTxt(speedUpFreeDesOK);
            }
            else
            {
                wnd.itemDes.setLabelTxt(string.Format(speedUpFreeDesNotYet, TimeUtil.ConvertSecondsToStringByActivity(time - Singleton<CharacterMgr>.instance.FreeTime)));
            }
            
            // The free text and the lock icon are always shown opposite to each other.
            wnd.freeetxtGo.setGameObjEnable(isTime);
            wnd.freeLockGo.setGameObjEnable(!isTime);
            wnd.freeBtn.setGameObjEnable(isVisible);
            wnd.diamondSpeedBtn.setGameObjDisable();
            wnd.doneBtn.setGameObjDisable();
            wnd.continuityBtn.setGameObjDisable();
            wnd.freeIconGo.setGameObjEnable();
            wnd.diamondIconGo.setGameObjDisable();
            wnd.itemIconGo.setGameObjDisable();
            wnd.numGo.setGameObjDisable();
        }

        /// <summary>
        /// Here time is already the countdown (remaining time minus FreeTime), computed by the
        /// grid.
        /// </summary>
        public void update(bool isFree, int time, int goldCost)
        {
            // Does nothing until setItemInfo has given the row an interface.
            if (currentInerface != null)
            {
                if (isFreeItem)
                {
                    // While the row is not yet free only the countdown text changes. The unlocked
                    // look appears on the first tick that reports free.
                    if (!isFree)
                    {
                        wnd.itemDes.setLabelTxt(string.Format(speedUpFreeDesNotYet, TimeUtil.ConvertSecondsToStringByActivity(time)));
                    }
                    else
                    {
                        wnd.itemDes.setLabelTxt(speedUpFreeDesOK);
                        wnd.freeetxtGo.setGameObjEnable();
                        wnd.freeLockGo.setGameObjDisable();
                        wnd.freeBtn.setGameObjEnable(!(currentInerface.winType == SpeedWinType.RecruitOrCureSpeed));
                    }
                }
                
                if (isGoldItem)
                {
                    // The diamond row refreshes its cost text from the goldCost the grid last
                    // passed in.
                    wnd.goldCost.setLabelTxt(Singleton<ItemMgr>.instance.GetBasicNeedCount(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond), goldCost));
                }
            }
        }

        //菜单回调函数
        public void _onClickDoneBtn(GameObject go)
        {
            // Sends currentIndex rather than the row number, so the grid can index its item list
            // directly.
            if (doneBtnAction != null)
            {
                doneBtnAction(currentIndex);
            }
        }

        //菜单回调函数
        public void _onClickSpeedBtn(GameObject go)
        {
            if (diamondSpeedBtnAction != null)
            {
                diamondSpeedBtnAction(currentIndex);
            }
        }

        //菜单回调函数
        public void _onClickFreeBtn(GameObject go)
        {
            //检测是否达到免费时间
            float time = currentInerface.GetUpgradeTime();
            // Checks the threshold again at click time and shows a failure tip if free time hasn't
            // been reached, so the grid callback runs only once finishing is free.
            if (time > Singleton<CharacterMgr>.instance.FreeTime)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("FreeSpeedUpFail"));
                return;
            }

            if (freeBtnAction != null)
            {
                freeBtnAction(currentIndex);
            }
        }

        //菜单回调函数
        public void _onClickContinuityBtn(GameObject go)
        {
            if (continuityBtnAction != null)
            {
                continuityBtnAction(currentIndex);
            }
        }
    }
}
