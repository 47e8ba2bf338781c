/*
 * Runs a task-list window with two tabs, main line and activity, and reads all task data from the
 * TaskNewMgr singleton. OpenWnd sets a flag and shows the window. _onShowWnd then rebuilds both
 * tabs, picks the tab to display and subscribes to update messages, and _onHideWnd unsubscribes
 * them. The main line tab collects task ids from the manager's receivable, recommended and
 * category lists, orders them by recommend priority and then refId, and hands the matching Task
 * objects to a grid. The activity tab sorts tasks by state and shows activity progress, box
 * rewards and a countdown refreshed every second. Item widgets are pooled: templates are cloned
 * when more are needed and unused ones are hidden.
 */
using GarvaFen;
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame {
	/// <summary>
	/// Only the view state lives here: widget pools, the selection and scratch lists. Task data is
	/// read from Singleton&lt;TaskNewMgr&gt;, and some of its lists are also sorted in place by
	/// this window.
	/// </summary>
	public class GUIWndTaskListNew : SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew> {
		//主线一栏显示的任务数量
		private const int MAINLINE_TASK_NUM_PER = 10;
		//主线窗口容器脚本
		private GUIWndTaskListNewContainer wndTaskMainlineContainer = null;
		//活跃窗口容器脚本
		private GUIWndTaskListNewContainer wndTaskActivityContainer = null;
		//主线任务的grid
		private GUIWndTaskListNewGrid wndTaskMainlineGrid = null;
		//右侧奖励道具容器
		private List<GUIWndBackpackItem> rewardItemList = new List<GUIWndBackpackItem> ();
		//活跃界面右侧奖励道具容器
		private List<GUIWndTaskBoxItem> wndRewardItemList = new List<GUIWndTaskBoxItem> ();
		//刷新时间
		private DateTime resetTime;
		//是否存在分类标题的引导编号
		private List<int> needShowTitleRefIdList = new List<int> ();
		//推荐任务
		private GUIWndTaskListNewItem wndRecommendTask;
		//可领取任务
		private GUIWndTaskListNewItem wndReceiveTask;
		//默认选中的任务
		private GUIWndTaskListNewItem defaultSelectItem;
		//当前选中任务
		private GUIWndTaskListNewItem curSelectedTask;
		//当前选中任务的GenID
		private int curSelectedRefId = -1;
		//当前选中任务的数据
		private Task curTask;
		//建设类任务
		List<GUIWndTaskListNewItem> buildList = new List<GUIWndTaskListNewItem> ();
		//军事类任务
		List<GUIWndTaskListNewItem> militaryList = new List<GUIWndTaskListNewItem> ();
		//研究类任务
		List<GUIWndTaskListNewItem> researchList = new List<GUIWndTaskListNewItem> ();
		//挑战类任务
		List<GUIWndTaskListNewItem> challengeList = new List<GUIWndTaskListNewItem> ();
		//成长类任务
		List<GUIWndTaskListNewItem> growUpList = new List<GUIWndTaskListNewItem> ();
		//其他
		List<GUIWndTaskListNewItem> otherList = new List<GUIWndTaskListNewItem> ();
		//是否是初始化界面
		private bool initView = false;

		//临时组
		private List<int> refIdList = new List<int>();
		/// <summary>
		/// Ordered ids for the main line grid, cleared and rebuilt on each
		/// SetMainlineTaskListWndNew call.
		/// </summary>
		private List<int> newRefIdList = new List<int>();
		private List<Task> newTaskList = new List<Task> ();
		/// <summary>
		/// GetAssortTaskList returns this same list, so each result is overwritten by the next call
		/// and must be used before then.
		/// </summary>
		private List<int> tempTaskList = new List<int> ();
		/// <summary>
		/// Snapshot of the activity tasks, rebuilt and re-sorted on every activity refresh.
		/// </summary>
		private List<Task> activityTaskList = new List<Task> ();

		public GUIWndTaskListNew () : base (GarvaFen.EALUIWndLayer.NORMAL) {}

		protected override string _monoAssetPath { get { return GUIMonoTaskListNew.assetPath; } }
		protected override string _monoObjName { get { return GUIMonoTaskListNew.objName; } }
		protected override GarvaFen.ALResourceCore _resourceCore { get {
				return SLGGameResModule.instance;
			}}

		public List<int> NeedShowTitleRefIdList {
			get {
				return needShowTitleRefIdList;
			}
		}

		/// <summary>
		/// Wraps each mono component from the prefab in its view class. Every null check makes that
		/// piece optional, but later code such as OnTogMainLine and SetSelectTask uses some
		/// wrappers without checking.
		/// </summary>
		protected override void _onWndInitDone () {
			if (null != wnd.monoRecommendTask)
				wndRecommendTask = new GUIWndTaskListNewItem (wnd.monoRecommendTask);
			if (null != this.wndRecommendTask)
				wndRecommendTask.clickSelectDelegate = OnClickTask;
			if (null != wnd.monoReceiveTask)
				wndReceiveTask = new GUIWndTaskListNewItem (wnd.monoReceiveTask);
			if (null != this.wndReceiveTask)
				wndReceiveTask.clickSelectDelegate = OnClickTask;
			if (null != wnd.monoTaskMainlineContainer)
				wndTaskMainlineContainer = new GUIWndTaskListNewContainer (wnd.monoTaskMainlineContainer);
			if (null != wnd.monoTaskActivityContainer)
				wndTaskActivityContainer = new GUIWndTaskListNewContainer (wnd.monoTaskActivityContainer);
			// 右侧奖励列表
			if (null != wnd.monoRewardItemList) {
				// One box widget is made per prefab slot, and no more are added later, so
				// OnUpdateBoxReward can fill at most this many boxes.
				for (int i = 0; i < wnd.monoRewardItemList.Count; ++i) {
					GUIWndTaskBoxItem newBackpackBoxItem = new GUIWndTaskBoxItem (wnd.monoRewardItemList [i]);
					newBackpackBoxItem._m_dClickItemDelegate = OnClickBoxItem;
					wndRewardItemList.Add (newBackpackBoxItem);
				}
			}
			if (null != wnd.monoTaskMainlineGrid)
				wndTaskMainlineGrid = new GUIWndTaskListNewGrid (wnd.monoTaskMainlineGrid);
			// The window starts with the main line panel visible and the activity panel hidden,
			// until a toggle handler changes it.
			ALUGUICommon.setGameObjDisable (this.wnd.goActivity);
			ALUGUICommon.setGameObjEnable (this.wnd.goMainline);
			ALUGUICommon.combineBtnClick (this.wnd.btnClose, OnClickClose);

			if (null != wnd.togMainLine)
				wnd.togMainLine.onValueChanged.AddListener (OnTogMainLine);
			if (null != wnd.togActivity)
				wnd.togActivity.onValueChanged.AddListener (OnTogActivity);
		}

		/// <summary>
		/// Both tabs are refreshed before any toggle handler runs, so those handlers find their
		/// lists already filled.
		/// </summary>
		protected override void _onShowWnd () {
			if (wndTaskMainlineGrid != null)
				wndTaskMainlineGrid.showWnd ();
			this.RefreshMainLineWnd ();
			this.RefreshActivityWnd ();
			// When opened through OpenWnd, the activity tab is forced on. If it is already on, the
			// handler is called directly, because assigning the same isOn value does not raise
			// onValueChanged.
			if (initView) {
				initView = false;
				if (wnd.togActivity.isOn) {
					this.OnTogActivity (true);
				} else {
					// Setting isOn to true raises onValueChanged, which runs OnTogActivity(true)
					// through the listener added in _onWndInitDone.
					wnd.togActivity.isOn = true;
				}
			} else if (wnd.togMainLine.isOn) {
				this.OnTogMainLine (true);
			} else if (wnd.togActivity.isOn) {
				this.OnTogActivity (true);
			}
			// UPDATE_TASK is left out here; it is subscribed only while the activity tab is
			// active.
			SlgMsgSend.RegisterMsg (SlgMsgType.TimerInSecond, RefreshRemainTime);
			SlgMsgSend.RegisterMsg (SlgMsgType.UPDATE_MAINLINE_TASK, OnUpdateMainlineTask);
			SlgMsgSend.RegisterMsg (SlgMsgType.UPDATE_MAIN_TASK_RECIEVE, OnUpdateMainlineTaskRecieved);
			SlgMsgSend.RegisterMsg (SlgMsgType.UPDATE_ACTIVITY_TASK, OnUpdateActivityTask);
			SlgMsgSend.RegisterMsg (SlgMsgType.UPDATE_TASK_BOX, OnUpdateBoxReward);
			SlgMsgSend.RegisterMsg (SlgMsgType.UPDATE_TASK_ACTIVITY, OnUpdateTaskActivity);
		}

		protected override void _onHideWnd () {
			SlgMsgSend.UnregisterMsg (SlgMsgType.TimerInSecond, RefreshRemainTime);
			SlgMsgSend.UnregisterMsg (SlgMsgType.UPDATE_MAINLINE_TASK, OnUpdateMainlineTask);
			SlgMsgSend.UnregisterMsg (SlgMsgType.UPDATE_MAIN_TASK_RECIEVE, OnUpdateMainlineTaskRecieved);
			SlgMsgSend.UnregisterMsg (SlgMsgType.UPDATE_ACTIVITY_TASK, OnUpdateActivityTask);
			SlgMsgSend.UnregisterMsg (SlgMsgType.UPDATE_TASK_BOX, OnUpdateBoxReward);
			SlgMsgSend.UnregisterMsg (SlgMsgType.UPDATE_TASK_ACTIVITY, OnUpdateTaskActivity);
			// UPDATE_TASK is unsubscribed here as well, since OnTogActivity may have subscribed
			// it.
			SlgMsgSend.UnregisterMsg (SlgMsgType.UPDATE_TASK, OnUpdateDailyActivityTask);
		}

		protected override void _onReset () {
		}

		/// <summary>
		/// Empties the widget pools and category lists and drops the selection highlight and the
		/// default item.
		/// </summary>
		protected override void _onDiscard () {
			ClearSelectedTask ();
			wndRewardItemList.Clear ();
			rewardItemList.Clear ();
			defaultSelectItem = null;
			buildList.Clear ();
			militaryList.Clear ();
			researchList.Clear ();
			challengeList.Clear ();
			growUpList.Clear ();
			otherList.Clear ();
		}
		/// <summary>
		/// 主线页签按钮事件
		/// </summary>
		private void OnTogMainLine(bool value) {
			// Only the switch-on event (true) is handled; the switch-off event from the other
			// toggle is ignored.
			if (value) {
				ClearSelectedTask ();
				SetDefaultMainlineTaskSelected ();
				wndTaskMainlineGrid.moveToTop ();
				ALUGUICommon.setGameObjDisable (wnd.goActivity);
				ALUGUICommon.setGameObjEnable (wnd.goMainline);
				// Daily task updates are only followed while the activity tab is shown.
				SlgMsgSend.UnregisterMsg (SlgMsgType.UPDATE_TASK, OnUpdateDailyActivityTask);
			}

		}
		/// <summary>
		/// 活跃页签按钮事件
		/// </summary>
		private void OnTogActivity(bool value) {
			// Passes the first activity list item to OnClickTask and starts listening for
			// UPDATE_TASK.
			if (value) {
				ClearSelectedTask ();
				OnClickTask (wndTaskActivityContainer.GetFirstItem ());
				wndTaskActivityContainer.moveToTop ();
				ALUGUICommon.setGameObjDisable (this.wnd.goMainline);
				ALUGUICommon.setGameObjEnable (this.wnd.goActivity);
				SlgMsgSend.RegisterMsg (SlgMsgType.UPDATE_TASK, OnUpdateDailyActivityTask);
			}
		}
		/// <summary>
		/// 点击关闭按钮
		/// </summary>
		private void OnClickClose (GameObject _go) {
			this.hideWnd ();
		}
		/// <summary>
		/// 打开窗口
		/// </summary>
		public void OpenWnd () {
			// This flag is read and cleared by _onShowWnd, which then forces the activity tab.
			initView = true;
			this.showWnd ();
		}

		private void OnClickTask (GUIWndTaskListNewItem _task) {
			
		}

		/// <summary>
		/// 刷新推荐页面
		/// </summary>
		void SetMainlineTaskListWndNew () {
			//推荐界面
			newRefIdList.Clear ();
			//可领取
			if (Singleton<TaskNewMgr>.instance.canReceiveTaskList.Count > 0) {
				// At most one receivable task is placed first.
				newRefIdList.Add (Singleton<TaskNewMgr>.instance.canReceiveTaskList[0]);
			}
			// With a recommended task, it comes second, followed by each category in order: build,
			// military, research, challenge, growth, other. The recommended id is left out of the
			// categories, and each category gives at most MAINLINE_TASK_NUM_PER ids.
			if (Singleton<TaskNewMgr>.instance.recommendTaskList.Count > 0) {
				int recommendId = Singleton<TaskNewMgr>.instance.recommendTaskList[0];
				newRefIdList.Add (recommendId);
				//过滤其他组
				Singleton<TaskNewMgr>.instance.buildTaskList.Sort (SortTaskRefId);
				// Together with the line above, these in-place sorts change the order of the
				// manager's own lists.
				Singleton<TaskNewMgr>.instance.militaryTaskList.Sort (SortTaskRefId);
				Singleton<TaskNewMgr>.instance.researchTaskList.Sort (SortTaskRefId);
				Singleton<TaskNewMgr>.instance.challengeTaskList.Sort (SortTaskRefId);
				Singleton<TaskNewMgr>.instance.growUpTaskList.Sort (SortTaskRefId);
				Singleton<TaskNewMgr>.instance.otherTaskList.Sort (SortTaskRefId);

				// Example: 14 build ids, one of which is the recommended id, leave 13 after
				// removal, and the first 10 are added.
				newRefIdList.AddRange (SetAssortTask (GetAssortTaskList (Singleton<TaskNewMgr>.instance.buildTaskList, recommendId)));
				//军事
				newRefIdList.AddRange (SetAssortTask (GetAssortTaskList (Singleton<TaskNewMgr>.instance.militaryTaskList, recommendId)));
				//研究
				newRefIdList.AddRange (SetAssortTask (GetAssortTaskList (Singleton<TaskNewMgr>.instance.researchTaskList, recommendId)));
				//挑战
				newRefIdList.AddRange (SetAssortTask (GetAssortTaskList(Singleton<TaskNewMgr>.instance.challengeTaskList, recommendId)));
				//成长
				newRefIdList.AddRange (SetAssortTask (GetAssortTaskList (Singleton<TaskNewMgr>.instance.growUpTaskList, recommendId)));
				newRefIdList.AddRange (SetAssortTask(GetAssortTaskList(Singleton<TaskNewMgr>.instance.otherTaskList, recommendId)));

			} else {
				// Without a recommended task, all categories are merged into one list sorted by
				// priority, with no per-category cap.
				refIdList.Clear ();
				refIdList.AddRange (Singleton<TaskNewMgr>.instance.buildTaskList);
				refIdList.AddRange (Singleton<TaskNewMgr>.instance.militaryTaskList);
				refIdList.AddRange (Singleton<TaskNewMgr>.instance.researchTaskList);
				refIdList.AddRange (Singleton<TaskNewMgr>.instance.challengeTaskList);
				refIdList.AddRange (Singleton<TaskNewMgr>.instance.growUpTaskList);
				refIdList.AddRange (Singleton<TaskNewMgr>.instance.otherTaskList);
				if (refIdList.Count > 0) {
					refIdList.Sort (SortTaskRefId);
					newRefIdList.AddRange (refIdList);
				}
			}
			// Ids that have no entry in mainLineTaskDic are skipped rather than passed to the
			// grid.
			newTaskList.Clear ();
			for (int i = 0; i < newRefIdList.Count; i++) {
				Task task = null;
				if (Singleton<TaskNewMgr>.instance.mainLineTaskDic.ContainsKey (newRefIdList [i])) {
					task = Singleton<TaskNewMgr>.instance.mainLineTaskDic [newRefIdList [i]];
				}
				if (task != null) {
					newTaskList.Add (task);
				}
			}
			if (wndTaskMainlineGrid != null)
				wndTaskMainlineGrid.setItemsList (newTaskList);

		}

		/// <summary>
		/// Copies _list into the shared tempTaskList and removes the first occurrence of _removeId,
		/// if it is present. The input list is not changed.
		/// </summary>
		private List<int> GetAssortTaskList(List<int> _list, int _removeId) {
			tempTaskList.Clear ();
			tempTaskList.AddRange (_list);
			if (_list.Contains (_removeId)) {
				tempTaskList.Remove (_removeId);
			}
			return tempTaskList;
		}

		/// <summary>
		/// Sorts the given list in place and copies at most MAINLINE_TASK_NUM_PER of its leading
		/// ids into a new list. The copy stays valid after tempTaskList is reused.
		/// </summary>
		private List<int> SetAssortTask(List<int> _refIdList) {
			List<int> newIdList = new List<int> ();
			_refIdList.Sort (SortTaskRefId);
			int showNum = Mathf.Min (_refIdList.Count, MAINLINE_TASK_NUM_PER);
			for (int i = 0; i < showNum; i++) {
				newIdList.Add (_refIdList [i]);
			}
			return newIdList;
		}

		/// <summary>
		/// 将TaskList转化为窗口显示
		/// </summary>
		/// <param name="_refIdList">Task引导ID</param>
		/// <param name="_itemWndList">显示列表</param>
		/// <param name="_goParent">父节点</param>
		private void SetAssortTask(List<int> _refIdList, List<GUIWndTaskListNewItem> _itemWndList, GameObject _goParent) {
			// Shows _goParent only when there are ids. It then fills pooled item widgets in sorted
			// order and hides the rest. Every id must be a key of mainLineTaskDic, or the lookup
			// below throws.
			ALUGUICommon.setGameObjEnable (_goParent, (_refIdList.Count > 0));
			GUIWndTaskListNewItem _itemWnd = null;
			_refIdList.Sort (SortTaskRefId);
			int showNum = Mathf.Min (_refIdList.Count, MAINLINE_TASK_NUM_PER);
			for (int i = 0; i < showNum; i++) {
				// Example: 3 ids and a pool of 1 add two widgets; 3 ids and a pool of 5 fill
				// widgets 0 to 2, and the loop below hides widgets 3 and 4.
				if (i >= _itemWndList.Count) {
					//需要添加控件
					_itemWnd = addTaskItemWnd (_goParent);
					if (_itemWnd == null)
						continue;
					_itemWndList.Add (_itemWnd);
				}
				_itemWnd = _itemWndList [i];
				_itemWnd.SetData (Singleton<TaskNewMgr>.instance.mainLineTaskDic [_refIdList [i]]);
				_itemWnd.showWnd ();
			}
			for (int i = showNum; i < _itemWndList.Count; i++) {
				_itemWndList [i].hideWnd ();
			}
		}

		/// <summary>
		/// 添加新的描述窗口
		/// </summary>
		private GUIWndTaskListNewItem addTaskItemWnd (GameObject _goParent) {
			// Returns null when there is no parent, and the caller then skips that slot.
			if (null == _goParent) {
				Debug.LogError ("goParent is null!");
				return null;
			}
			GUIMonoTaskListNewItem newMonoWnd = GameObject.Instantiate (wnd.monoTaskNewItem);
			// The clone's scale is captured before SetParent and restored afterwards, because
			// SetParent keeps the world transform by default and would otherwise change the local
			// scale.
			Vector3 scale = newMonoWnd.transform.localScale;
			GUIWndTaskListNewItem newWnd = new GUIWndTaskListNewItem (newMonoWnd);
			newWnd.wnd.transform.SetParent (_goParent.transform);
			newWnd.wnd.transform.localPosition = Vector3.zero;
			newWnd.wnd.transform.localScale = scale;
			newWnd.showWnd ();

			newWnd.clickSelectDelegate = OnClickTask;
			return newWnd;
		}

		/// <summary>
		/// 刷新窗口
		/// </summary>
		private void RefreshMainLineWnd () {
			//进行中,可领取，推荐任务
			SetMainlineTaskListWndNew ();
			// Rebuilds the list first, so the selection logic runs on current manager state.
			SetDefaultMainlineTaskSelected ();
			ALUGUICommon.setGameObjEnable (this.wnd.goMainlineRed, Singleton<TaskNewMgr>.instance.IsHaveMainLineRed ());
		}
		/// <summary>
		/// 设置默认选中的任务
		/// </summary>
		private void SetDefaultMainlineTaskSelected () {
			// With nothing selected, a default is chosen. If a main line task is selected, is not
			// in the Reach state, and some task can be received, the receive slot is passed to
			// OnClickTask instead and the container scrolls to the top.
			if (curSelectedTask == null) {
				SetSelectTask ();
			} else if (curSelectedTask.TaskInfo.taskRef.TaskMainType == SLGGame.RefData.EnumTagType.MainLine
				&& curSelectedTask.TaskInfo.state != SLGGame.TaskStatusType.Reach && Singleton<TaskNewMgr>.instance.canReceiveTaskList.Count > 0) {
				this.OnClickTask (wndReceiveTask);
				wndTaskMainlineContainer.moveToTop ();
			}
		}

		/// <summary>
		/// 设置选中任务
		/// </summary>
		private void SetSelectTask () {
			// Prefers the receive slot, then the recommend slot if it holds a task. If neither
			// applies, defaultSelectItem keeps its earlier value, which may be null.
			if (Singleton<TaskNewMgr>.instance.canReceiveTaskList.Count > 0) {
				defaultSelectItem = wndReceiveTask;
			} else if (wndRecommendTask.TaskInfo != null) {
				defaultSelectItem = wndRecommendTask;
			}
			OnClickTask (defaultSelectItem);
		}

		//设置右侧奖励详情
		private void SetCurTaskReward () {
			// Fills the reward panel from the selected task's reward entries, reusing the widget
			// pool.
			if (curSelectedTask == null) {
				Debug.LogError ("当前没选中任务");
				return;
			}
			curTask = curSelectedTask.TaskInfo;
			if (curTask == null) {
				return;
			}
			GUIWndBackpackItem itemWnd = null;
			for (int i = 0; i < curTask.taskRef.RewardItemLength; i++) {
				if (i >= rewardItemList.Count) {
					//需要添加控件
					itemWnd = addItemWnd ();
					if (itemWnd == null)
						continue;
					rewardItemList.Add (itemWnd);
				}
				itemWnd = rewardItemList [i];
				// Each entry is read twice through RewardItem(i).Value to build the ItemInfo from
				// its id and count.
				ItemInfo info = new ItemInfo (curTask.taskRef.RewardItem (i).Value.ItemId, curTask.taskRef.RewardItem (i).Value.ItemNum);
				itemWnd.SetItemData (info, false, true);
				itemWnd.showWnd ();
			}
			// Example: 2 rewards and a pool of 4 leave widgets 2 and 3 hidden.
			for (int i = curTask.taskRef.RewardItemLength; i < rewardItemList.Count; i++) {
				rewardItemList [i].hideWnd ();
			}
		}

		private GUIWndBackpackItem addItemWnd () {
			// Clones the reward template under goReward and keeps the template's local scale, in
			// the same way as addTaskItemWnd.
			GUIMonoBackpackItem newMonoWnd = GameObject.Instantiate (wnd.monoRewardItem);
			Vector3 scale = newMonoWnd.transform.localScale;
			GUIWndBackpackItem newWnd = new GUIWndBackpackItem (newMonoWnd);
			newWnd.wnd.transform.SetParent (wnd.goReward.transform);
			newWnd.wnd.transform.localPosition = Vector3.zero;
			newWnd.wnd.transform.localScale = scale;
			newWnd.showWnd ();

			newWnd._m_dClickItemDelegate = OnClickItem;
			return newWnd;
		}
		/// <summary>
		/// 点击奖励物品
		/// </summary>
		private void OnClickItem (GUIWndBackpackItem _item) {
			Singleton<ItemToolTips>.instance.ShowItemDetail (_item);
		}
		/// <summary>
		/// 按推荐度排序
		/// </summary>
		public static int SortTask (Task _t1, Task _t2) {
			// Compares by ascending RecommendPriority, then by refId. Example: priority 2 against
			// 5 gives -1; equal priorities with refIds 1003 and 1001 give 1.
			int order = _t1.taskRef.RecommendPriority.CompareTo (_t2.taskRef.RecommendPriority);
			if (order == 0) {
				order = _t1.refId.CompareTo (_t2.refId);
			}
			return order;
		}

		public static int SortTaskRefId (int _refId1, int _refId2) {
			// Same ordering as SortTask, but for ids. Both ids must be keys of mainLineTaskDic, or
			// the indexer throws while sorting.
			Task _t1 = Singleton<TaskNewMgr>.instance.mainLineTaskDic [_refId1];
			Task _t2 = Singleton<TaskNewMgr>.instance.mainLineTaskDic [_refId2];
			int order = _t1.taskRef.RecommendPriority.CompareTo (_t2.taskRef.RecommendPriority);
			if (order == 0) {
				order = _t1.refId.CompareTo (_t2.refId);
			}
			return order;
		}

		/// <summary>
		/// 更新主线列表
		/// </summary>
		private void OnUpdateMainlineTask (object _obj) {
			RefreshMainLineWnd ();
		}
		/// <summary>
		/// 当前领取中的任务领取了
		/// 清除当前任务
		/// </summary>
		private void OnUpdateMainlineTaskRecieved (object _obj) {
			Task _task = (Task)_obj;
			// Drops the highlight only when the received task is the one whose id is stored as
			// selected.
			if (curSelectedRefId == _task.refId) {
				ClearSelectedTask ();
			}
		}

		/// <summary>
		/// 清除选中
		/// </summary>
		private void ClearSelectedTask () {
			// Turns off the old item's highlight before forgetting it, so no widget stays marked
			// as selected.
			if (curSelectedTask != null) {
				curSelectedTask.SetSelect (false);
				curSelectedTask = null;
			}
		}


		/// <summary>
		/// 刷新右侧
		/// </summary>
		private void RefreshActivityWnd () {
			// Updates the activity value and boxes first, then the list, then the tab's red-dot
			// marker.
			SetActiviState ();
			SetActivityTaskListWnd ();
			ALUGUICommon.setGameObjEnable (this.wnd.goActivityRed, Singleton<TaskNewMgr>.instance.IsHaveActivityRed ());
		}
		/// <summary>
		/// 刷新活跃列表
		/// </summary>
		private void SetActivityTaskListWnd () {
			// Takes every task in activityTaskDic, whatever order the dictionary returns, and
			// sorts it afterwards.
			activityTaskList.Clear ();
			foreach (Task task in Singleton<TaskNewMgr>.instance.activityTaskDic.Values) {
				activityTaskList.Add (task);
			}
			activityTaskList.Sort (SortActivityTask);
			if (wndTaskActivityContainer != null)
				wndTaskActivityContainer.SetItemList (this.activityTaskList, this.OnClickTask);
		}
		/// <summary>
		/// 刷新活跃界面
		/// </summary>
		private void SetActiviState () {
			// Both handlers ignore their argument, so passing null is allowed here.
			OnUpdateTaskActivity (null);
			OnUpdateBoxReward (null);
		}
		/// <summary>
		/// 点击宝箱详情
		/// </summary>
		private void OnClickBoxItem (GUIWndTaskBoxItem _item) {
			GUIWndRewardBagInfo.instance.OpenWnd (_item);
		}
		/// <summary>
		/// 更新活跃列表
		/// </summary>
		private void OnUpdateActivityTask (object _obj) {
			// Expects a Task payload, and _task.refId is read below. The first list item is passed
			// to OnClickTask again only when the updated task matches the stored selected id.
			Task _task = (Task)_obj;

			RefreshActivityWnd ();
			if (curSelectedRefId == _task.refId)
				OnClickTask (wndTaskActivityContainer.GetFirstItem ());
		}
		/// <summary>
		/// 刷新宝箱
		/// </summary>
		private void OnUpdateBoxReward (object _obj) {
			int count = 0;
			// Boxes fill the slots in the dictionary's enumeration order. Boxes beyond the slot
			// count are ignored, and slots beyond the box count keep their old data.
			foreach (KeyValuePair<int, ActivityTaskBox> kv in Singleton<TaskNewMgr>.instance.activityBoxDic) {
				if (count < wndRewardItemList.Count) {
					wndRewardItemList [count].SetData (kv.Value);
					count++;
				}
			}
			ALUGUICommon.setGameObjEnable (this.wnd.goActivityRed, Singleton<TaskNewMgr>.instance.IsHaveActivityRed ());
		}
		/// <summary>
		/// 刷新活跃后操作
		/// </summary>
		private void OnUpdateTaskActivity (object _obj) {
			ALUGUICommon.setLabelTxt (wnd.txtActivity, Singleton<TaskNewMgr>.instance.activity);
			// The float cast keeps the division from rounding down as integer division would.
			// Example: an activity of 45 with a maximum of 100 gives 0.45.
			wnd.sliderTask.value = (float)Singleton<TaskNewMgr>.instance.activity / GeneralTable.Instance.TaskMaxActivity;
		}

		private void OnUpdateDailyActivityTask (object _obj) {
			Task _task = (Task)_obj;

			RefreshActivityWnd ();
			// The payload is not used; after any task update, the first list item is passed to
			// OnClickTask.
			OnClickTask (wndTaskActivityContainer.GetFirstItem ());
		}

		/// <summary>
		/// 任务排序
		/// </summary>
		private static int SortActivityTask (Task _t1, Task _t2) {
			// Maps Reach to -1, UnReach to 0 and Recieved to 1, so ascending order lists claimable
			// tasks first, then unfinished ones, then received ones. Any other state maps to 0.
			int result = 0, state1 = 0, state2 = 0;
			switch (_t1.state) {
			case TaskStatusType.UnReach:
				state1 = 0;
				break;
			case TaskStatusType.Reach:
				state1 = -1;
				break;
			case TaskStatusType.Recieved:
				state1 = 1;
				break;
			}
			switch (_t2.state) {
			case TaskStatusType.UnReach:
				state2 = 0;
				break;
			case TaskStatusType.Reach:
				state2 = -1;
				break;
			case TaskStatusType.Recieved:
				state2 = 1;
				break;
			}
			// Example: a Reach task against an UnReach task compares -1 with 0 and sorts first;
			// two UnReach tasks fall back to refId order.
			result = state1.CompareTo (state2);
			if (result == 0) {
				result = _t1.refId.CompareTo (_t2.refId);
			}
			return result;
		}
		/// <summary>
		/// 刷新剩余时间
		/// </summary>
		private void RefreshRemainTime (object _obj) {
			// Runs on every TimerInSecond message while the window is shown. resetTime starts as
			// default(DateTime) until the first recompute below.
			int seconds = (int)TimeUtil.GetDeltaTimeInSeconds (resetTime, TimeUtil.GetCurrentTimeByClient ());
			// When the count is zero or below, the next reset time is fetched from TimeUtil and
			// the count is computed again, so the label moves on to the next cycle.
			if (seconds <= 0) {
				resetTime = TimeUtil.GetNextResetTimeByClient ();
				seconds = (int)TimeUtil.GetDeltaTimeInSeconds (resetTime, TimeUtil.GetCurrentTimeByClient ());
			}
			ALUGUICommon.setLabelTxt (wnd.txtResetTime, TimeUtil.ConvertSecondsToFormatStringHMS (seconds));
		}

	}
}
