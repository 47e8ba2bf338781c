/*
 * Shows one task as a row. SetData copies a Task's name, description, activity value, progress
 * text and bar, and status buttons into the row's widgets, then fills a horizontal strip of reward
 * slots. _onWndInitDone must run before SetData, because it creates the icon wrapper and the
 * reward pool and wires the row, go and receive buttons. Reward slots are GUIWndBackpackItem
 * windows instantiated from a template by addItemWnd; they are reused by index and hidden when a
 * later task has fewer rewards. Clicking the row passes the row to clickSelectDelegate, go jumps
 * to the task or the main city, receive sends a claim request, and a reward slot opens a tooltip.
 */
using System;

using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndTaskListNewItem : _ATALBasicUISubWnd<GUIMonoTaskListNewItem>
    {
        //成员变量
        private List<GUIWndBackpackItem> rewardItemList;

        //自定义变量
        private WCGGuiWndSprite _m_wIcon;

        /// <summary>
        /// Holds the last non-null task given to SetData. The go and receive handlers read this
        /// field, so SetData has to run first.
        /// </summary>
        private Task task;

        /// <summary>
        /// GUIWndTaskListNewContainer assigns this when it creates the row. It is called with this
        /// row on a row click and skipped when null.
        /// </summary>
        public Action<GUIWndTaskListNewItem> clickSelectDelegate;

        public GUIWndTaskListNewItem(GUIMonoTaskListNewItem _wnd)
            : base(_wnd)
        {

        }

        public Task TaskInfo
        {
            get
            {
                return task;
            }
        }

        protected override void _onWndInitDone()
        {
            // The icon wrapper stays null when the mono has no icon image, and every later use
            // checks for that.
            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }
            // Pool of reward slots, reused by index across SetData calls and set to null on
            // discard.
            rewardItemList = new List<GUIWndBackpackItem>();
            ALUGUICommon.combineBtnClick(wnd.goBtn, OnClickTask);

            ALUGUICommon.combineBtnClick(wnd.btnGoto, OnClickGoTo);

            ALUGUICommon.combineBtnClick(wnd.btnReceive, OnClickReceive);
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {

        }

        /// <summary>
        /// Releases the icon texture and resets the reward slots but keeps both objects, unlike
        /// _onDiscard, which discards them and clears the fields.
        /// </summary>
        protected override void _onReset()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discardTexture();
            }

            if (null != rewardItemList)
            {
                for (int __i = 0; __i < rewardItemList.Count; ++__i)
                {
                    rewardItemList[__i].resetWnd();
                }
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discard();
            }

            _m_wIcon = null;

            if (null != rewardItemList)
            {
                for (int __i = 0; __i < rewardItemList.Count; ++__i)
                {
                    rewardItemList[__i].discard();
                }
                rewardItemList = null;
            }
        }

        private void OnClickTask(GameObject _go)
        {
            if (null != clickSelectDelegate)
            {
                clickSelectDelegate(this);
            }
        }

        /// <summary>
        /// A null task returns early, so the row keeps showing its previous data.
        /// </summary>
        public void SetData(Task _task)
        {
            if (_task == null)
            {
                return;
            }
            
            task = _task;

            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                // Only the first icon entry of the task's base record is used.
                _m_wIcon.setTexture(task.taskBaseRef.TaskIcon(0).Value.MainId, task.taskBaseRef.TaskIcon(0).Value.SubId);
            }

            ALUGUICommon.setLabelTxt(wnd.txtTaskName, SLGLanguageSqlite.instance.GetLanguage(_task.taskBaseRef.TaskName));

            ALUGUICommon.setLabelTxt(wnd.txtTaskDesc, TaskNewMgr.instance.GetTaskDesc(task));

            // The activity label is visible only for Activity-type tasks, though its text is set
            // for every task.
            ALUGUICommon.setGameObjEnable(wnd.txtActivity,
                _task.taskRef.TaskMainType == EnumTagType.Activity);

            ALUGUICommon.setLabelTxt(wnd.txtActivity, _task.taskRef.VitalityNum);
            // Progress reads like 3/10, and the bar below gets the same ratio as a float: 3 * 1f /
            // 10 = 0.3.
            ALUGUICommon.setLabelTxt(wnd.txtCompleteness, StringUtil.StringBuild(_task.progress, "/", _task.finishValue));

            // When the guide chapter window is open and no guide task remains, this flag hides all
            // three status buttons and the progress text. Otherwise go shows only for Locked,
            // receive only for Reach, and completed only for Recieved.
            bool isHamburgerBtn = SLGBasicUIWnd<GUIWndNoviceGuideChapter, GUIMonoNoviceGuideChapter>.instance.isShow && !TaskNewMgr.instance.IsHaveGuideTask();
            // go按钮
            ALUGUICommon.setGameObjEnable(wnd.btnGoto, (_task.state == TaskStatusType.Locked) && !isHamburgerBtn);
            //领取
            ALUGUICommon.setGameObjEnable(wnd.btnReceive, _task.state == TaskStatusType.Reach && !isHamburgerBtn);
            //已完成
            ALUGUICommon.setGameObjEnable(wnd.btnCompleted, _task.state == TaskStatusType.Recieved && !isHamburgerBtn);
            // Progress text shows in every state except Recieved.
            ALUGUICommon.setGameObjEnable(wnd.txtCompleteness, (_task.state != TaskStatusType.Recieved) && !isHamburgerBtn);

            // 任务进度条
            ALUGUICommon.setSliderScale(wnd.slider, _task.progress * 1f / _task.finishValue);

            // Rewards are filled only when the row has a scroll rect; without one, the slot pool
            // is left untouched.
            if (null != wnd.scrollRect)
            {
                List<ItemReward> __rewardItemList = new List<ItemReward>();
                GUIWndBackpackItem __item = null;
                for (int i = 0; i < _task.taskRef.RewardItemLength; ++i)
                {
                    ItemReward __itemReward = new ItemReward(_task.taskRef.RewardItem(i).Value.ItemId, _task.taskRef.RewardItem(i).Value.ItemNum);
                    __rewardItemList.Add(__itemReward);

                    // The pool grows only when the reward count exceeds it. With 2 slots and 4
                    // rewards, slots are created for i = 2 and i = 3.
                    if (i >= rewardItemList.Count)
                    {
                        __item = addItemWnd();

                        if (null == __item)
                        {
                            continue;
                        }

                        rewardItemList.Add(__item);
                    }
                    // Reading the slot back from the pool gives new and reused slots the same fill
                    // path.
                    __item = rewardItemList[i];

                    __item.SetItemData(new ItemInfo(_task.taskRef.RewardItem(i).Value.ItemId, _task.taskRef.RewardItem(i).Value.ItemNum), false, true);
                    __item.showWnd();
                }

                // Hides slots past this task's reward count. With 4 pooled slots and 2 rewards,
                // slots 2 and 3 are hidden.
                for (int __i = _task.taskRef.RewardItemLength; __i < rewardItemList.Count; ++__i)
                {
                    rewardItemList[__i].hideWnd();
                }

                // Scrolls the strip back to its left end, so a reused row doesn't keep an earlier
                // task's scroll offset.
                wnd.scrollRect.horizontalNormalizedPosition = 0f;
            }
        }

        /// <summary>
        /// Toggles the selection highlight object.
        /// </summary>
        public void SetSelect(bool _selected)
        {
            ALUGUICommon.setGameObjEnable(wnd.goSelect, _selected);
        }

        /// <summary>
        /// go按钮
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickGoTo(GameObject _go)
        {
            // For a Tutorial-type task, while the tutorial is on and the guide chapter is life,
            // this goes to the main city instead of the task's own jump target.
            if (TutorialMgr.instance.tutorialToggle &&
                (task.taskRef.TaskMainType == EnumTagType.Tutorial) &&
                TaskNewMgr.instance.curGuideTaskChapter == (int)GuideTaskType.life)
            {
                GUIWndMain.instance.GoToMainCity(true, true, false, false);
            }
            else
            {
                TaskNewMgr.instance.TaskJumpGo(task);
            }
        }

        /// <summary>
        /// 领取任务
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickReceive(GameObject _go)
        {
            // Only sends the claim for the task's refId. The row's buttons change only when
            // SetData is called again.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_024_002_GainTaskReward.make_024_002_GainTaskReward(task.refId));
        }

        /// <summary>
        /// Builds one reward slot from the monoItemReward template, or returns null when there is
        /// no template. The template's local scale is read before reparenting and applied again
        /// afterwards, so the slot keeps its template size under goParent, and its position is
        /// reset to the parent's origin.
        /// </summary>
        private GUIWndBackpackItem addItemWnd()
        {
            if (null == wnd.monoItemReward)
            {
                return null;
            }

            GUIMonoBackpackItem __monoWnd = GameObject.Instantiate(wnd.monoItemReward);
            Vector3 __scaleReferTo = __monoWnd.transform.localScale;

            GUIWndBackpackItem __wnd = new GUIWndBackpackItem(__monoWnd);
            __wnd.wnd.transform.SetParent(wnd.goParent.transform);
            __wnd.wnd.transform.localPosition = Vector3.zero;
            __wnd.wnd.transform.localScale = __scaleReferTo;

            // Slot clicks go to OnClickItem, which shows the tooltip.
            __wnd._m_dClickItemDelegate += OnClickItem;
            __wnd.showWnd();
            return __wnd;
        }

        /// <summary>
        /// Hero, hero card and hero card shard items get their tooltip by item id; every other type
        /// passes the full ItemData.
        /// </summary>
        private void OnClickItem(GUIWndBackpackItem _item)
        {
            if (_item.ItemData.itemRef.ItemType == EnumItemType.Hero || _item.ItemData.itemRef.ItemType == EnumItemType.HeroCard || _item.ItemData.itemRef.ItemType == EnumItemType.HeroCardShard)
            {
                ItemToolTips.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData.itemRef.Id);
            }
            else
            {
                ItemToolTips.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData);
            }
        }
    }
}
