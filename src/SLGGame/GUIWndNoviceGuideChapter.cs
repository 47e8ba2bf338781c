/*
 * Shows the current tutorial chapter: its number, title, either its description or its unlock
 * requirement, the chapter reward items, the claim state of the chapter reward, and the chapter's
 * task list with the rewards of the selected task. Showing the window subscribes to
 * UPDATE_GUIDE_TASK and redraws it, and hiding it unsubscribes. RefreshTask reads the guide state
 * from TaskNewMgr. When no guide task remains, it previews the next chapter, building Task objects
 * from the chapter table instead of using the manager's list. RefreshContainer fills the task list
 * and selects the first entry, and OnClickTask then fills the item grid with that task's rewards.
 */
namespace SLGGame
{
    using GarvaFen;
    using RefData;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIWndNoviceGuideChapter : SLGBasicUIWnd<GUIWndNoviceGuideChapter, GUIMonoNoviceGuideChapter>
    {
        /// <summary>
        /// Pool of reward item views for the chapter. addItemWnd grows it on demand and RefreshTask
        /// reuses views by index, so views are hidden and never removed between refreshes.
        /// </summary>
        private List<GUIWndBackpackItem> rewardItemList;
        private GUIWndItemReceiveGrid itemGrid;
        /// <summary>
        /// The highlighted task entry, kept so the next selection can clear its highlight.
        /// </summary>
        private GUIWndTaskListNewItem curSelectedTask;
        /// <summary>
        /// True when TaskNewMgr reports no remaining guide task. The window then shows the next
        /// chapter and hides all three claim-state objects.
        /// </summary>
        private bool isPreview;
        private GUIWndTaskListNewContainer _m_wGUIWndTaskContainer;

        public GUIWndNoviceGuideChapter() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
        }

        public GUIWndTaskListNewContainer GUIWndTaskContainer
        {
            get
            {
                return this._m_wGUIWndTaskContainer;
            }
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoNoviceGuideChapter.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoNoviceGuideChapter.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// If the mono is missing, nothing is built. The container and grid exist only when their
        /// monos exist, so later code null-checks them. rewardItemList is always created here, and
        /// RefreshTask indexes it without a check, so this must run before the first refresh.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == base.wnd)
            {
                return;
            }
            if (null != base.wnd.monoTaskContainer)
            {
                this._m_wGUIWndTaskContainer = new GUIWndTaskListNewContainer(base.wnd.monoTaskContainer);
                this._m_wGUIWndTaskContainer.showWnd();
            }
            if (null != base.wnd.monoReceiveGrid)
            {
                this.itemGrid = new GUIWndItemReceiveGrid(base.wnd.monoReceiveGrid);
            }
            this.rewardItemList = new List<GUIWndBackpackItem>();
            ALUGUICommon.combineBtnClick(base.wnd.btnClose, new Action<GameObject>(this.OnClickClose));
            ALUGUICommon.combineBtnClick(base.wnd.btnRec, new Action<GameObject>(this.OnClickRec));
        }

        protected override void _onShowWnd()
        {
            // Registering on show and unregistering on hide means task updates redraw the window
            // only while it is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUIDE_TASK, new MsgCallBack(this.OnUpdateGuideTask));
            this.RefreshTask();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUIDE_TASK, new MsgCallBack(this.OnUpdateGuideTask));
        }

        /// <summary>
        /// Resets every child view and drops the selection, but keeps the pooled reward views for
        /// reuse on the next show.
        /// </summary>
        protected override void _onReset()
        {
            if (this._m_wGUIWndTaskContainer != null)
            {
                this._m_wGUIWndTaskContainer.resetWnd();
            }
            if (this.rewardItemList != null)
            {
                for (int i = 0; i < this.rewardItemList.Count; i++)
                {
                    this.rewardItemList[i].resetWnd();
                }
            }
            if (this.itemGrid != null)
            {
                this.itemGrid.resetWnd();
            }
            this.curSelectedTask = null;
        }

        /// <summary>
        /// Releases every sub-view and nulls the references, so nothing here is usable again until
        /// the window is initialised anew.
        /// </summary>
        protected override void _onDiscard()
        {
            if (_m_wGUIWndTaskContainer != null)
            {
                _m_wGUIWndTaskContainer.discard();
                _m_wGUIWndTaskContainer = null;
            }
            if (this.itemGrid != null)
            {
                this.itemGrid.discard();
                this.itemGrid = null;
            }
            if (this.rewardItemList != null)
            {
                for (int i = 0; i < this.rewardItemList.Count; i++)
                {
                    this.rewardItemList[i].discard();
                }
                this.rewardItemList = null;
            }
            this.curSelectedTask = null;
        }

        private void OnClickClose(GameObject _go)
        {
            this.hideWnd();
        }

        private void OnClickRec(GameObject _go)
        {
            // Requests the reward for the chapter that TaskNewMgr holds as current. The window
            // hides right away instead of waiting for a reply.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_024_004_GainChapterTaskReward.make_024_004_GainChapterTaskReward(Singleton<TaskNewMgr>.instance.curGuideTaskChapter));
            this.hideWnd();
        }

        /// <summary>
        /// A task update closes the window once the last guide task is gone; otherwise the window
        /// redraws from the new state.
        /// </summary>
        private void OnUpdateGuideTask(object _obj)
        {
            if (!Singleton<TaskNewMgr>.instance.IsHaveGuideTask())
            {
                this.hideWnd();
            }
            else
            {
                this.RefreshTask();
            }
        }

        /// <summary>
        /// Rebuilds the task list with OnClickTask as each entry's click handler. It auto-selects
        /// the first entry so the reward grid is never left stale, then scrolls to the start.
        /// </summary>
        private void RefreshContainer(List<Task> _taskList)
        {
            if (null != _m_wGUIWndTaskContainer)
            {
                _m_wGUIWndTaskContainer.SetItemList(_taskList, new System.Action<GUIWndTaskListNewItem>(this.OnClickTask));
                if ((_m_wGUIWndTaskContainer.taskItemList != null) && (_m_wGUIWndTaskContainer.taskItemList.Count > 0))
                {
                    this.OnClickTask(this._m_wGUIWndTaskContainer.GetFirstItem());
                }
                _m_wGUIWndTaskContainer.moveToTop();
            }
        }

        private void RefreshTask()
        {
            // With a null or empty guide list, it only logs an error and leaves the window as last
            // drawn.
            if ((Singleton<TaskNewMgr>.instance.guideTaskList == null) || (Singleton<TaskNewMgr>.instance.guideTaskList.Count == 0))
            {
                Debug.LogError("新手任务未初始化 或者 已全部完成");
            }
            else
            {
                // Example: with current chapter 3 and no remaining guide task, key becomes 4 and
                // the window previews chapter 4.
                int key = Singleton<TaskNewMgr>.instance.curGuideTaskChapter;
                this.isPreview = !Singleton<TaskNewMgr>.instance.IsHaveGuideTask();
                if (this.isPreview)
                {
                    key++;
                }
                TutorialChapterTask task = TutorialChapterTaskTable.TutorialChapterTasksByKey(key);
                ALUGUICommon.setLabelTxt(base.wnd.txtChapter, SLGLanguageSqlite.instance.getLanguage("NoviceGuideChapterNum", task.Id));
                ALUGUICommon.setLabelTxt(base.wnd.txtTitle, SLGLanguageSqlite.instance.GetLanguage(task.TutorialChapterName));
                // In preview, the unlock castle level of the previewed chapter replaces the
                // chapter description.
                ALUGUICommon.setLabelTxt(base.wnd.txtDec, this.isPreview ? SLGLanguageSqlite.instance.getLanguage("ChapterUnlock", task.UnlockCastleLevel) : SLGLanguageSqlite.instance.GetLanguage(task.TutorialChapterDes));
                // Progress text is the chapter Id against the total row count of the chapter
                // table, for example 2 and 5.
                ALUGUICommon.setLabelTxt(base.wnd.txtProcess, SLGLanguageSqlite.instance.getLanguage("TutorialList", task.Id, TutorialChapterTaskTable.Count));
                GUIWndBackpackItem item = null;
                // When i reaches the pool size, a new view is created and appended, then fetched
                // back by index. Example: 3 rewards with a pool of 1 creates two views.
                for (int i = 0; i < task.TutorialChapterRewardItemLength; i++)
                {
                    if (i >= this.rewardItemList.Count)
                    {
                        item = this.addItemWnd();
                        if (item == null)
                        {
                            continue;
                        }
                        this.rewardItemList.Add(item);
                    }
                    item = this.rewardItemList[i];
                    int itemId = task.TutorialChapterRewardItem(i).Value.ItemId;
                    ItemInfo _info = new ItemInfo(itemId, task.TutorialChapterRewardItem(i).Value.ItemNum);
                    item.SetItemData(_info, false, true);
                    item.showWnd();
                }
                // Hides the surplus pooled views. Example: 2 rewards with a pool of 4 hides
                // indices 2 and 3.
                for (int j = task.TutorialChapterRewardItemLength; j < this.rewardItemList.Count; j++)
                {
                    this.rewardItemList[j].hideWnd();
                }
                // At most one of the three claim-state objects is shown, chosen by
                // recGuideTaskReward; in preview none is shown.
                ALUGUICommon.setGameObjEnable(base.wnd.goUnReach, !this.isPreview && (Singleton<TaskNewMgr>.instance.recGuideTaskReward == TaskStatusType.UnReach));
                ALUGUICommon.setGameObjEnable(base.wnd.btnRec, !this.isPreview && (Singleton<TaskNewMgr>.instance.recGuideTaskReward == TaskStatusType.Reach));
                ALUGUICommon.setGameObjEnable(base.wnd.goHasRec, !this.isPreview && (Singleton<TaskNewMgr>.instance.recGuideTaskReward == TaskStatusType.Recieved));
                List<Task> list = null;
                // A previewed chapter has no live tasks in the manager, so display-only Task
                // objects are built from the chapter's task table entries.
                if (this.isPreview)
                {
                    list = new List<Task>();
                    for (int j = 0; j < task.TutorialTaskListLength; j++)
                    {
                        Task task2 = new Task();
                        task2.SetData(task.TutorialTaskList(j));
                        list.Add(task2);
                    }
                }
                else
                {
                    list = Singleton<TaskNewMgr>.instance.guideTaskList;
                }
                this.RefreshContainer(list);
            }
        }

        /// <summary>
        /// Clones the reward item template under goParent. The template's local scale is read
        /// before reparenting and written back afterwards, because Unity's SetParent keeps world
        /// scale by default and could otherwise change the clone's local scale.
        /// </summary>
        private GUIWndBackpackItem addItemWnd()
        {
            GUIMonoBackpackItem monoBackpackItem = UnityEngine.Object.Instantiate<GUIMonoBackpackItem>(base.wnd.monoItemReward);
            Vector3 localScale = monoBackpackItem.transform.localScale;
            GUIWndBackpackItem item = new GUIWndBackpackItem(monoBackpackItem);
            item.wnd.transform.SetParent(base.wnd.goParent.transform);
            item.wnd.transform.localPosition = Vector3.zero;
            item.wnd.transform.localScale = localScale;
            item._m_dClickItemDelegate += new Action<GUIWndBackpackItem>(this.OnClickItem);
            item.showWnd();
            return item;
        }

        /// <summary>
        /// Hero, hero card and hero card shard items are shown by their reference Id; every other
        /// item type passes its full ItemData to the tooltip.
        /// </summary>
        private void OnClickItem(GUIWndBackpackItem _item)
        {
            if (((_item.ItemData.itemRef.ItemType == EnumItemType.Hero) || (_item.ItemData.itemRef.ItemType == EnumItemType.HeroCard)) || (_item.ItemData.itemRef.ItemType == EnumItemType.HeroCardShard))
            {
                Singleton<ItemToolTips>.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData.itemRef.Id);
            }
            else
            {
                Singleton<ItemToolTips>.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData);
            }
        }

        /// <summary>
        /// A null argument clears the selection but does not touch the reward grid, so the grid
        /// keeps the rewards of the last selected task.
        /// </summary>
        private void OnClickTask(GUIWndTaskListNewItem _task)
        {
            if (this.curSelectedTask != null)
            {
                this.curSelectedTask.SetSelect(false);
            }
            this.curSelectedTask = _task;
            if (this.curSelectedTask != null)
            {
                this.curSelectedTask.SetSelect(true);
                this.SetCurTaskReward();
            }
        }

        /// <summary>
        /// Converts the selected task's reference reward entries into ItemReward values for the
        /// grid. It does nothing when the task has no TaskInfo or the grid was never created.
        /// </summary>
        private void SetCurTaskReward()
        {
            if (this.curSelectedTask == null)
            {
                Debug.LogError("当前没选中任务");
            }
            else
            {
                Task taskInfo = this.curSelectedTask.TaskInfo;
                if (taskInfo != null)
                {
                    if (this.itemGrid != null)
                    {
                        List<ItemReward> itemRewardList = new List<ItemReward>();
                        for (int i = 0; i < taskInfo.taskRef.RewardItemLength; i++)
                        {
                            int itemId = taskInfo.taskRef.RewardItem(i).Value.ItemId;
                            ItemReward item = new ItemReward(itemId, taskInfo.taskRef.RewardItem(i).Value.ItemNum);
                            itemRewardList.Add(item);
                        }
                        this.itemGrid.SetItemList(itemRewardList, false, true);
                        this.itemGrid.moveToTop();
                    }
                }
            }
        }
    }
}
