/*
 * Shows one task as a list row. _onWndInitDone wraps the mono window's icon and reward slots and
 * binds its buttons. SetData fills the title, icon, rewards and button visibility from a Task and
 * keeps that task for the click handlers, and _onDiscard releases the wrappers. A click on go
 * jumps through TaskNewMgr, reach sends a reward-claim message for the task's refId, and select
 * passes this row to clickSelectDelegate so the owner can call SetSelected. Each method first
 * checks its static DelegateBridge; when one is set, the call goes to xLua instead of the C# body.
 */
namespace SLGGame
{
    using XLua;
    using System.Collections.Generic;
    using UnityEngine;
    using System;

    public class GUIWndActivityRoadToConquestItem : GarvaFen._ATALBasicUISubWnd<GUIMonoActivityRoadToConquestItem>
    {
        /// <summary>
        /// The task last passed to SetData with a non-null value. The go and reach handlers read
        /// it, and TaskInfo exposes it.
        /// </summary>
        private Task task;
        /// <summary>
        /// Invoked with this row when btnSelect is clicked. The row never changes its own
        /// highlight; the receiver decides and calls SetSelected.
        /// </summary>
        public Action<GUIWndActivityRoadToConquestItem> clickSelectDelegate;
        /// <summary>
        /// Null when the mono window has no icon, in which case SetData skips setting the texture.
        /// </summary>
        private WCGGuiWndSprite icon;
        /// <summary>
        /// Its length is fixed by the mono window's slot count at init. SetData only shows as many
        /// rewards as there are slots.
        /// </summary>
        private List<GUIWndBackpackItem> wndRewardItemList;

        /// <summary>
        /// Comes from the mono window's refId, not from the bound task's refId.
        /// </summary>
        public int RefID
        {
            get
            {
                return base.wnd.refId;
            }
        }

        public Task TaskInfo
        {
            get
            {
                return this.task;
            }
        }

        public GUIWndActivityRoadToConquestItem(GUIMonoActivityRoadToConquestItem _wnd) : base(_wnd)
		{
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor.__Gen_Delegate_Imp325(this, _wnd);
            }
        }

        /// <summary>
        /// Builds the wrappers once. SetData depends on this having run, because it indexes
        /// wndRewardItemList and checks icon.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (__Hotfix0__onWndInitDone != null)
            {
                __Hotfix0__onWndInitDone.__Gen_Delegate_Imp6(this);
            }
            else
            {
                if (null != base.wnd.icon)
                {
                    this.icon = new WCGGuiWndSprite(base.wnd.icon);
                }
                // The slot list always exists; it holds slots only when the mono window provides
                // them. Each slot opens its own item detail when tapped.
                this.wndRewardItemList = new List<GUIWndBackpackItem>();
                if (base.wnd.monoRewardItem != null)
                {
                    for (int i = 0; i < base.wnd.monoRewardItem.Count; i++)
                    {
                        GUIWndBackpackItem item = new GUIWndBackpackItem(base.wnd.monoRewardItem[i]);
                        item._m_dClickItemDelegate = new Action<GUIWndBackpackItem>(this.OnClitkItem);
                        this.wndRewardItemList.Add(item);
                    }
                }
                // All three buttons are bound here once. Their handlers read this.task at click
                // time, so they act on whatever task SetData set last.
                GarvaFen.ALUGUICommon.combineBtnClick(base.wnd.btnSelect, new Action<GameObject>(this.OnClickSelect));
                GarvaFen.ALUGUICommon.combineBtnClick(base.wnd.btnGo, new Action<GameObject>(this.OnClickTaskGo));
                GarvaFen.ALUGUICommon.combineBtnClick(base.wnd.btnReach, new Action<GameObject>(this.OnClickTaskReach));
            }
        }

        protected override void _onShowWnd()
        {
            if (__Hotfix0__onShowWnd != null)
            {
                __Hotfix0__onShowWnd.__Gen_Delegate_Imp6(this);
            }
        }

        protected override void _onHideWnd()
        {
            if (__Hotfix0__onHideWnd != null)
            {
                __Hotfix0__onHideWnd.__Gen_Delegate_Imp6(this);
            }
        }

        protected override void _onReset()
        {
            if (__Hotfix0__onReset != null)
            {
                __Hotfix0__onReset.__Gen_Delegate_Imp6(this);
            }
        }

        /// <summary>
        /// Releases what _onWndInitDone created and leaves both fields null.
        /// </summary>
        protected override void _onDiscard()
        {
            if (__Hotfix0__onDiscard != null)
            {
                __Hotfix0__onDiscard.__Gen_Delegate_Imp6(this);
            }
            else
            {
                // The texture is freed before the sprite wrapper itself is discarded.
                if (this.icon != null)
                {
                    this.icon.discardTexture();
                    this.icon.discard();
                    this.icon = null;
                }
                // Each reward slot wrapper is discarded before the list is cleared and dropped.
                for (int i = 0; i < this.wndRewardItemList.Count; i++)
                {
                    this.wndRewardItemList[i].discard();
                }
                this.wndRewardItemList.Clear();
                this.wndRewardItemList = null;
            }
        }

        private void OnClickTaskGo(GameObject _go)
        {
            if (__Hotfix0_OnClickTaskGo != null)
            {
                __Hotfix0_OnClickTaskGo.__Gen_Delegate_Imp325(this, _go);
            }
            else
            {
                // TaskNewMgr receives the bound task and decides where to navigate for it.
                Singleton<TaskNewMgr>.instance.TaskJumpGo(this.task);
            }
        }

        public void OnClickTaskReach(GameObject _go)
        {
            if (__Hotfix0_OnClickTaskReach != null)
            {
                __Hotfix0_OnClickTaskReach.__Gen_Delegate_Imp325(this, _go);
            }
            else
            {
                // Only the task's refId is sent. The row's buttons are refreshed when SetData is
                // called again.
                WCGGSClientListener.instance.sendMesByLog(GCWriter_024_002_GainTaskReward.make_024_002_GainTaskReward(this.task.refId));
            }
        }

        private void OnClickSelect(GameObject _go)
        {
            if (__Hotfix0_OnClickSelect != null)
            {
                __Hotfix0_OnClickSelect.__Gen_Delegate_Imp325(this, _go);
            }
            else
            {
                // Nothing happens when no listener is attached.
                if (this.clickSelectDelegate != null)
                {
                    this.clickSelectDelegate(this);
                }
            }
        }

        public void SetData(Task _task)
        {
            if (__Hotfix0_SetData != null)
            {
                __Hotfix0_SetData.__Gen_Delegate_Imp325(this, _task);
            }
            else
            {
                // A null task is ignored, so the row keeps the previous task and its display.
                if (_task != null)
                {
                    this.task = _task;
                    GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtTitle, SLGLanguageSqlite.instance.GetLanguage(_task.taskBaseRef.TaskName));
                    // The activity's own table is looked up by the task's refId; it supplies the
                    // row's icon.
                    SLGGame.RefData.TaskRoadToConquestDoc taskRoadToConquestDoc = SLGGame.RefData.TaskRoadToConquestDocTable.TaskRoadToConquestDocsByKey(_task.refId);
                    if (this.icon != null)
                    {
                        WCGGuiWndSprite wCGGuiWndSprite = this.icon;
                        // The first sprite entry (index 0) supplies both MainId and SubId for the
                        // texture.
                        SLGGame.RefData.StructCommonResource? sturctnull = taskRoadToConquestDoc.RoadToConquestSpite(0);
                        SLGGame.RefData.StructCommonResource? sturctnull2 = sturctnull;
                        SLGGame.RefData.StructCommonResource value = sturctnull2.Value;
                        int mainId = value.MainId;
                        SLGGame.RefData.StructCommonResource? sturctnull3 = taskRoadToConquestDoc.RoadToConquestSpite(0);
                        SLGGame.RefData.StructCommonResource? sturctnull4 = sturctnull3;
                        SLGGame.RefData.StructCommonResource value2 = sturctnull4.Value;
                        wCGGuiWndSprite.setTexture(mainId, value2.SubId);
                    }
                    // Slots are matched to rewards by index. For example, with 4 slots and
                    // RewardItemLength 2, slots 0 and 1 get the first two rewards and are shown,
                    // while slots 2 and 3 are hidden. This way slots left over from a task with
                    // more rewards do not stay visible.
                    for (int i = 0; i < this.wndRewardItemList.Count; i++)
                    {
                        if (i < _task.taskRef.RewardItemLength)
                        {
                            GUIWndBackpackItem gUIWndBackpackItem = this.wndRewardItemList[i];
                            SLGGame.RefData.StructRewardItemlList? sturctnull5 = _task.taskRef.RewardItem(i);
                            SLGGame.RefData.StructRewardItemlList? sturctnull6 = sturctnull5;
                            SLGGame.RefData.StructRewardItemlList value3 = sturctnull6.Value;
                            int itemId = value3.ItemId;
                            SLGGame.RefData.StructRewardItemlList? sturctnull7 = _task.taskRef.RewardItem(i);
                            SLGGame.RefData.StructRewardItemlList? sturctnull8 = sturctnull7;
                            SLGGame.RefData.StructRewardItemlList value4 = sturctnull8.Value;
                            // Each slot gets an ItemInfo built from the reward's item id and
                            // count.
                            gUIWndBackpackItem.SetItemData(new ItemInfo(itemId, value4.ItemNum), true, true);
                            this.wndRewardItemList[i].showWnd();
                        }
                        else
                        {
                            this.wndRewardItemList[i].hideWnd();
                        }
                    }
                    // Exactly one action button follows the state. UnReach shows only btnGo. Reach
                    // shows btnReach plus the goRed marker. Recieved shows btnReceived plus
                    // goMask. Any other state hides all five objects.
                    GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.btnGo, _task.state == TaskStatusType.UnReach);
                    GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.btnReach, _task.state == TaskStatusType.Reach);
                    GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.btnReceived, _task.state == TaskStatusType.Recieved);
                    GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.goMask, _task.state == TaskStatusType.Recieved);
                    GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.goRed, _task.state == TaskStatusType.Reach);
                }
            }
        }

        /// <summary>
        /// Only toggles the goSelected highlight; it does not touch the task or
        /// clickSelectDelegate.
        /// </summary>
        public void SetSelected(bool _isSelect)
        {
            if (__Hotfix0_SetSelected != null)
            {
                __Hotfix0_SetSelected.__Gen_Delegate_Imp410(this, _isSelect);
            }
            else
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.goSelected, _isSelect);
            }
        }

        /// <summary>
        /// Each reward slot was wired to this handler in _onWndInitDone.
        /// </summary>
        private void OnClitkItem(GUIWndBackpackItem _item)
        {
            if (__Hotfix0_OnClitkItem != null)
            {
                __Hotfix0_OnClitkItem.__Gen_Delegate_Imp325(this, _item);
            }
            else
            {
                // Opens the item detail tooltip for the tapped reward slot.
                Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
            }
        }

        /// <summary>
        /// There is one bridge per overridable method. While a bridge is null, its method runs the
        /// C# body above; once set, the bridge replaces that body.
        /// </summary>
        private static DelegateBridge _c__Hotfix0_ctor;
        
        private static DelegateBridge __Hotfix0__onWndInitDone;

        private static DelegateBridge __Hotfix0__onShowWnd;

        private static DelegateBridge __Hotfix0__onHideWnd;

        private static DelegateBridge __Hotfix0__onReset;

        private static DelegateBridge __Hotfix0__onDiscard;

        private static DelegateBridge __Hotfix0_OnClickTaskGo;

        private static DelegateBridge __Hotfix0_OnClickTaskReach;

        private static DelegateBridge __Hotfix0_OnClickSelect;

        private static DelegateBridge __Hotfix0_SetData;

        private static DelegateBridge __Hotfix0_SetSelected;

        private static DelegateBridge __Hotfix0_OnClitkItem;
    }
}
