/*
 * Popup where the player picks how many of one speed-up item to spend on a running timer: an
 * upgrade, recruit/cure or wall recovery. initWnd supplies the item and a _SpeedUpWndInterface,
 * which gives the remaining time and receives the final choice. The chosen count lives in
 * currentNum and is changed by the slider or by the minus/add buttons. While shown, the window
 * listens to the per-second timer message to refresh the free-finish text, and it closes itself
 * once no time remains. Recruit/cure and wall recovery skip the free-finish threshold: their free
 * text is hidden, and the items must cover the full remaining time.
 */
namespace SLGGame
{
    using GarvaFen;
    using GameFramework;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class GuiWndSpeedUpItemUse : SLGBasicUIWnd<GuiWndSpeedUpItemUse, GuiMonoSpeedUpItemUse>
    {
        /// <summary>
        /// Upper bound of the slider: one more than the suggested count, but never more than the
        /// number of items owned.
        /// </summary>
        private int maxNum;
        private int currentNum;
        /// <summary>
        /// Seconds still left above the free-finish threshold after the chosen items are applied;
        /// setFreeDes computes it.
        /// </summary>
        private float closeFreeTime;
        private GUIWndBackpackItem item;
        private ItemInfo itemInfo;
        private _SpeedUpWndInterface currentInterface;
        private RefData.SpeedUp speedUpRefdata;
        /// <summary>
        /// Set while a button moves the slider, so _updateSlider keeps the count the button set
        /// instead of recomputing it from the rate.
        /// </summary>
        private bool isChangeCurrentNumByBtn;

        public GuiWndSpeedUpItemUse()
          : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GuiMonoSpeedUpItemUse.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GuiMonoSpeedUpItemUse.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return (ALResourceCore)SLGGameResModule.instance;
            }
        }

        protected override void _onDiscard()
        {
            if (this.item == null)
                return;
            this.item.discard();
            this.item = (GUIWndBackpackItem)null;
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(this._update));
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            // The per-second refresh runs only while the window is visible; _onHideWnd removes
            // this registration.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(this._update));
        }

        protected override void _onWndInitDone()
        {
            // Without the loaded mono view, none of the controls below can be bound.
            if ((UnityEngine.Object)null == (UnityEngine.Object)this.wnd)
                return;
            this.item = new GUIWndBackpackItem(this.wnd.item);
            ALUGUICommon.combineBtnClick(this.wnd.closeBtn, new Action<GameObject>(this.OnClickCloseBtn));
            ALUGUICommon.combineBtnClick(this.wnd.minusBtn, new Action<GameObject>(this.OnClickMinusBtn));
            ALUGUICommon.combineBtnClick(this.wnd.addBtn, new Action<GameObject>(this.OnClickAddBtn));
            ALUGUICommon.combineBtnClick(this.wnd.speedBtn, new Action<GameObject>(this.OnClickSpeedBtn));
            // Every slider change, whether dragged or set by the buttons, goes through
            // _updateSlider.
            this.wnd.numSlider.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<float>(this._updateSlider));
        }

        private void _update(object _objs)
        {
            // Closes the popup once the timer is gone or finished; otherwise it re-evaluates the
            // free text, because the remaining time keeps shrinking.
            if (this.currentInterface == null || (double)this.currentInterface.GetUpgradeTime() <= 0.0)
            {
                this.hideWnd();
            }
            else
            {
                if (this.currentInterface.winType == SpeedWinType.RecruitOrCureSpeed || this.currentInterface.winType == SpeedWinType.WallRecoverSpeed)
                    return;
                this.setFreeDes();
            }
        }

        public void initWnd(ItemInfo _itemInfo, _SpeedUpWndInterface info)
        {
            this.itemInfo = _itemInfo;
            this.currentInterface = info;
            this.speedUpRefdata = RefData.SpeedUpTable.SpeedUpsByKey(_itemInfo.itemRef.Id);
            this.currentNum = this.getCurrentNum();
            // maxNum allows one item above the suggested count, capped by the number owned: 3
            // needed with 10 owned gives 3 of 4, and 3 needed with 2 owned gives 2 of 2.
            this.maxNum = this.currentNum + 1 > this.itemInfo.count ? this.itemInfo.count : this.currentNum + 1;
            if (this.currentInterface.winType == SpeedWinType.RecruitOrCureSpeed || this.currentInterface.winType == SpeedWinType.WallRecoverSpeed)
            {
                ALUGUICommon.setGameObjDisable(this.wnd.freeDes);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(this.wnd.freeDes);
                this.setFreeDes();
            }
            this.item.SetItemData(this.itemInfo, true, true);
            ALUGUICommon.setLabelTxt(this.wnd.totalNum, this.maxNum);
            // The slider position is currentNum / maxNum, so the suggested count starts
            // preselected.
            ALUGUICommon.setSliderScale(this.wnd.numSlider, (float)this.currentNum / (float)this.maxNum);
            this.setUpgradeTotalTime();
        }

        private void _updateSlider(float _rate)
        {
            if (!this.isChangeCurrentNumByBtn)
                this.currentNum = Mathf.CeilToInt(_rate * (float)this.maxNum);
            // Only the count and total-time labels refresh here; the free text catches up on the
            // next per-second update.
            this.setUpgradeTotalTime();
        }

        /// <summary>
        /// Returns the smallest item count whose combined Time covers the time to be bought, capped
        /// at the number owned. For normal timers only the part above CharacterMgr.FreeTime counts:
        /// remaining 1000, FreeTime 300 and item Time 300 give ceil(700 / 300) = 3. Returns 0 when
        /// the remaining time is already within FreeTime.
        /// </summary>
        private int getCurrentNum()
        {
            float upgradeTime = this.currentInterface.GetUpgradeTime();
            int itemCount = 0;
            if (this.currentInterface.winType == SpeedWinType.RecruitOrCureSpeed || this.currentInterface.winType == SpeedWinType.WallRecoverSpeed)
            {
                itemCount = Mathf.CeilToInt(upgradeTime / (float)this.speedUpRefdata.Time);
                itemCount = itemCount > this.itemInfo.count ? this.itemInfo.count : itemCount;
            }
            else if ((double)upgradeTime > (double)Singleton<CharacterMgr>.instance.FreeTime)
            {
                itemCount = Mathf.CeilToInt((upgradeTime - Singleton<CharacterMgr>.instance.FreeTime) / (float)this.speedUpRefdata.Time);
                itemCount = itemCount > this.itemInfo.count ? this.itemInfo.count : itemCount;
            }
            return itemCount;
        }

        private void setFreeDes()
        {
            float upgradeTime = this.currentInterface.GetUpgradeTime();
            // Within the free threshold the timer can finish without items, so the popup shows the
            // free text and closes.
            if ((double)upgradeTime <= (double)Singleton<CharacterMgr>.instance.FreeTime && this.currentInterface.winType != SpeedWinType.RecruitOrCureSpeed && this.currentInterface.winType != SpeedWinType.WallRecoverSpeed)
            {
                if (this.wnd.freeDes.color != DmConstant.DmColorResItemBase)
                    ALUGUICommon.setUIObjColor(this.wnd.freeDes, DmConstant.DmColorResItemBase);
                ALUGUICommon.setLabelTxt(this.wnd.freeDes, SLGLanguageSqlite.instance.GetLanguage("SpeedUpUseItemTitle_2"));
                this.hideWnd();
            }
            else
            {
                int itemSeconds = this.currentNum * this.speedUpRefdata.Time;
                // _time is the span the items must cover: the full remaining time for recruit/cure
                // and wall recovery, otherwise the remaining time minus FreeTime. With remaining
                // 1000, FreeTime 300 and Time 300, two items give 600 against 700, leaving
                // closeFreeTime at 100.
                float _time = upgradeTime;
                if (this.currentInterface.winType != SpeedWinType.RecruitOrCureSpeed && this.currentInterface.winType != SpeedWinType.WallRecoverSpeed)
                    _time -= Singleton<CharacterMgr>.instance.FreeTime;
                this.closeFreeTime = _time - (float)itemSeconds;
                // Items not yet reaching the threshold: the text shows how much time would still
                // be left before the free finish.
                if ((double)itemSeconds < (double)_time)
                {
                    if (this.wnd.freeDes.color != DmConstant.DmColorResItemBase)
                        ALUGUICommon.setUIObjColor(this.wnd.freeDes, DmConstant.DmColorResItemBase);
                    // zstring formats inside a Block scope, and the result is interned before the
                    // scope ends, so the label keeps it.
                    using (zstring.Block())
                        ALUGUICommon.setLabelTxt(this.wnd.freeDes, zstring.Format(SLGLanguageSqlite.instance.GetLanguage("SpeedUpUseItemTitle_1"), (zstring)TimeUtil.ConvertSecondsToStringByActivity((int)this.closeFreeTime, false)).Intern());
                }
                else if ((double)_time < (double)itemSeconds && (double)itemSeconds < (double)upgradeTime)
                {
                    if (this.wnd.freeDes.color != DmConstant.DmColorResItemBase)
                        ALUGUICommon.setUIObjColor(this.wnd.freeDes, DmConstant.DmColorResItemBase);
                    ALUGUICommon.setLabelTxt(this.wnd.freeDes, SLGLanguageSqlite.instance.GetLanguage("SpeedUpUseItemTitle_2"));
                }
                else
                {
                    // Last case: red text when the items exceed the full remaining time (4 items =
                    // 1200 > 1000). If itemSeconds is not above upgradeTime, for example exactly
                    // equal to _time, the method returns and the label keeps its previous text.
                    if ((double)itemSeconds <= (double)upgradeTime)
                        return;
                    if (this.wnd.freeDes.color != DmConstant.DmColorRed)
                        ALUGUICommon.setUIObjColor(this.wnd.freeDes, DmConstant.DmColorRed);
                    ALUGUICommon.setLabelTxt(this.wnd.freeDes, SLGLanguageSqlite.instance.GetLanguage("SpeedUpUseItemTitle_3"));
                }
            }
        }

        private void setUpgradeTotalTime()
        {
            ALUGUICommon.setLabelTxt(this.wnd.currentNum, this.currentNum);
            // Total seconds the chosen items grant, shown in red when it exceeds the remaining
            // time.
            int _time = this.currentNum * this.speedUpRefdata.Time;
            float upgradeTime = this.currentInterface.GetUpgradeTime();
            ALUGUICommon.setLabelTxt(this.wnd.upgradeTime, TimeUtil.ConvertSecondsToStringByActivity(_time, false));
            if ((double)_time > (double)upgradeTime)
                ALUGUICommon.setUIObjColor(this.wnd.upgradeTime, Color.red);
            else
                ALUGUICommon.setUIObjColor(this.wnd.upgradeTime, DmConstant.DmColorResItemBase);
        }

        private void OnClickCloseBtn(GameObject _go)
        {
            this.hideWnd();
        }

        private void OnClickMinusBtn(GameObject _go)
        {
            this.isChangeCurrentNumByBtn = true;
            // The count stays at or above 0. The flag around the slider update stops _updateSlider
            // from replacing the count with a rounded value from the new rate.
            this.currentNum = this.currentNum > 0 ? this.currentNum - 1 : 0;
            ALUGUICommon.setSliderScale(this.wnd.numSlider, (float)this.currentNum / (float)this.maxNum);
            this.isChangeCurrentNumByBtn = false;
        }

        private void OnClickAddBtn(GameObject _go)
        {
            this.isChangeCurrentNumByBtn = true;
            // The count stays at or below maxNum, with the same flag guard as the minus button.
            this.currentNum = this.currentNum < this.maxNum ? this.currentNum + 1 : this.maxNum;
            ALUGUICommon.setSliderScale(this.wnd.numSlider, (float)this.currentNum / (float)this.maxNum);
            this.isChangeCurrentNumByBtn = false;
        }

        private void OnClickSpeedBtn(GameObject _go)
        {
            // A count of zero shows a failure tip. A count from 1 up to the owned amount goes to
            // the interface together with the item id. The popup stays open and closes through
            // _update when the timer ends.
            if (this.currentNum == 0)
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SpeedUpItemUseFail_01"));
            else if (this.currentNum > 0 && this.currentNum <= this.itemInfo.count)
                this.currentInterface.onClickMultipleBtn(this.itemInfo.itemRef.Id, this.currentNum);
        }
    }
}
