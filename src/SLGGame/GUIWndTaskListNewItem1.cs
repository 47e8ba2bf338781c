/*
 * Renders a single task as a grid item. SetData writes a Task's name, description, activity value,
 * progress text and bar, and status buttons, then fills a horizontal strip of reward slots.
 * _onWndInitDone has to run before SetData, because it builds the icon wrapper and the reward pool
 * and wires the row, go and receive buttons. Reward slots are GUIWndBackpackItem windows that
 * addItemWnd instantiates from a template; they are kept by index and hidden when a later task has
 * fewer rewards. A row click passes the item to clickSelectDelegate, go jumps to the task or the
 * main city, receive sends a claim, and a reward slot opens a tooltip.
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
    public class GUIWndTaskListNewItem1 : _ATALUGUIBasicGridItemWnd<GUIMonoTaskListNewItem1>
    {
        //成员变量
        private List<GUIWndBackpackItem> rewardItemList;

        //自定义变量
        private WCGGuiWndSprite _m_wIcon;

        /// <summary>
        /// Set by each non-null SetData call and read by the go and receive handlers, so SetData
        /// must come first.
        /// </summary>
        private Task task;

        /// <summary>
        /// Called with this item when the row is clicked; nothing happens while it is null.
        /// </summary>
        public Action<GUIWndTaskListNewItem1> clickSelectDelegate;

        public GUIWndTaskListNewItem1(GUIMonoTaskListNewItem1 _wnd)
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
            // The icon wrapper is created only when the mono has an icon image, and every later
            // use checks for null.
            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }
            // Pool of reward slots kept across SetData calls; discard sets it to null.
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
        /// Frees the icon texture and resets the reward slots while keeping both objects.
        /// _onDiscard, by contrast, discards them and clears the fields.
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
        /// Ignores null, so the item keeps whatever it showed before.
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
                // The icon always comes from the base record's first TaskIcon entry.
                _m_wIcon.setTexture(task.taskBaseRef.TaskIcon(0).Value.MainId, task.taskBaseRef.TaskIcon(0).Value.SubId);
            }

            ALUGUICommon.setLabelTxt(wnd.txtTaskName, SLGLanguageSqlite.instance.GetLanguage(_task.taskBaseRef.TaskName));

            ALUGUICommon.setLabelTxt(wnd.txtTaskDesc, TaskNewMgr.instance.GetTaskDesc(task));

            // The activity label is visible only for Activity tasks, but its text is written for
            // any task.
            ALUGUICommon.setGameObjEnable(wnd.txtActivity,
                _task.taskRef.TaskMainType == EnumTagType.Activity);

            ALUGUICommon.setLabelTxt(wnd.txtActivity, _task.taskRef.VitalityNum);
            // Example: progress 3 of 10 prints 3/10, and the slider below gets 3 * 1f / 10 = 0.3.
            ALUGUICommon.setLabelTxt(wnd.txtCompleteness, StringUtil.StringBuild(_task.progress, "/", _task.finishValue));

            // While the guide chapter window is shown and no guide task is left, this flag hides
            // the go, receive and completed buttons and the progress text. Otherwise go is tied to
            // Locked, receive to Reach, and completed to Recieved.
            bool isHamburgerBtn = SLGBasicUIWnd<GUIWndNoviceGuideChapter, GUIMonoNoviceGuideChapter>.instance.isShow && !TaskNewMgr.instance.IsHaveGuideTask();
            // go按钮
            ALUGUICommon.setGameObjEnable(wnd.btnGoto, (_task.state == TaskStatusType.Locked) && !isHamburgerBtn);
            //领取
            ALUGUICommon.setGameObjEnable(wnd.btnReceive, _task.state == TaskStatusType.Reach && !isHamburgerBtn);
            //已完成
            ALUGUICommon.setGameObjEnable(wnd.btnCompleted, _task.state == TaskStatusType.Recieved && !isHamburgerBtn);
            // The progress text disappears only once the task is Recieved.
            ALUGUICommon.setGameObjEnable(wnd.txtCompleteness, (_task.state != TaskStatusType.Recieved) && !isHamburgerBtn);

            // 任务进度条
            ALUGUICommon.setSliderScale(wnd.slider, _task.progress * 1f / _task.finishValue);

            // Without a scroll rect, the reward strip is not touched at all.
            if (null != wnd.scrollRect)
            {
                List<ItemReward> __rewardItemList = new List<ItemReward>();
                GUIWndBackpackItem __item = null;
                for (int i = 0; i < _task.taskRef.RewardItemLength; ++i)
                {
                    ItemReward __itemReward = new ItemReward(_task.taskRef.RewardItem(i).Value.ItemId, _task.taskRef.RewardItem(i).Value.ItemNum);
                    __rewardItemList.Add(__itemReward);

                    // New slots are made only past the pool's end. Three pooled slots and five
                    // rewards create slots at i = 3 and i = 4.
                    if (i >= rewardItemList.Count)
                    {
                        __item = addItemWnd();

                        if (null == __item)
                        {
                            continue;
                        }

                        rewardItemList.Add(__item);
                    }
                    // Every slot, new or reused, is fetched from the pool and filled the same way.
                    __item = rewardItemList[i];

                    __item.SetItemData(new ItemInfo(_task.taskRef.RewardItem(i).Value.ItemId, _task.taskRef.RewardItem(i).Value.ItemNum), false, true);
                    __item.showWnd();
                }

                // Surplus slots are hidden. Five pooled slots and one reward hide slots 1 to 4.
                for (int __i = _task.taskRef.RewardItemLength; __i < rewardItemList.Count; ++__i)
                {
                    rewardItemList[__i].hideWnd();
                }

                // Returns the strip to its left end so a reused item doesn't show an earlier
                // task's scroll offset.
                wnd.scrollRect.horizontalNormalizedPosition = 0f;
            }
        }

        /// <summary>
        /// Shows or hides the selection highlight object.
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
            // With the tutorial on, a Tutorial task in the life guide chapter is sent to the main
            // city; any other task uses TaskJumpGo.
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
            // Sends the reward claim for the task's refId without changing the item's state; the
            // buttons refresh on the next SetData.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_024_002_GainTaskReward.make_024_002_GainTaskReward(task.refId));
        }

        /// <summary>
        /// Returns null when there is no reward template. Otherwise it clones the template, reads
        /// its scale before reparenting under goParent and sets the scale back afterwards, and
        /// places the slot at the parent's origin.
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

            // Routes slot clicks to the tooltip handler.
            __wnd._m_dClickItemDelegate += OnClickItem;
            __wnd.showWnd();
            return __wnd;
        }

        /// <summary>
        /// Hero, hero card and hero card shard items open the tooltip by item id; all other types
        /// pass their ItemData.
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
