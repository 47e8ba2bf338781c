/*
 * Runs the guild pub window. It shows the tasks held by GuildPubMgr in a reusable row list, the
 * owned counts of the two task-scroll items, the diamond balance and refresh cost, and a countdown
 * to the daily reset. Showing hooks the task-list callback and five messages, redraws from the
 * cached data and then asks the server for the task list, whose reply redraws again; hiding undoes
 * each hook. The scroll item ids are found once from the item table at init. Using a scroll or
 * confirming a diamond refresh only sends a request, and the view changes when the resulting
 * update messages arrive.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 公会酒馆（发布任务）：任务列表（GuildPubMgr 的任务，进行中的在前），两种任务卷轴（PubRefresh 道具，
    /// 按道具 id 先普通后高级）的数量与使用，钻石刷新（每个还没开始的任务 PubRefreshCost 钻石），
    /// 以及到每日重置（PublicResetTime）的剩余时间。打开时向服务器要任务列表。
    /// </summary>
    public class GUIWndGuildPub : SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>
    {
        /// <summary>
        /// Null when the layout has no container template, so every use checks it first.
        /// </summary>
        private GUIWndGuildPubContainer _m_wContainer;
        /// <summary>普通卷轴、高级卷轴的道具 id（没有配置时为 0）</summary>
        private int _m_iBasicReelId;
        /// <summary>
        /// After an ascending sort, the lowest PubRefresh id is the basic scroll and the next is
        /// the senior one; any further ids are unused. For example, ids 3002 and 3001 give basic
        /// 3001 and senior 3002.
        /// </summary>
        private int _m_iSeniorReelId;

        public GUIWndGuildPub()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoGuildPub.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoGuildPub.objName; } }

        #region 重写基类方法
        protected override void _onWndInitDone()
        {
            if (null != wnd.monoContainer)
                _m_wContainer = new GUIWndGuildPubContainer(wnd.monoContainer);
            _initReelIds();

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnUseBasicReel, OnClickUseBasicReel);
            ALUGUICommon.combineBtnClick(wnd.btnUseSeniorReel, OnClickUseSeniorReel);
            ALUGUICommon.combineBtnClick(wnd.btnRefresh, OnClickRefresh);
        }

        protected override void _onShowWnd()
        {
            if (null != _m_wContainer)
                _m_wContainer.showWnd();
            // Assigning, not adding, replaces any callback GuildPubMgr held before.
            Singleton<GuildPubMgr>.instance.GetTaskCallBack = OnGetTaskList;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_PUBTASK, OnTaskUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_PUBTASK_ADD, OnTaskUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NOTICE, OnItemUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, OnItemUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, OnTimer);

            // Redrawing before the request shows the cached tasks at once; the reply reaches
            // OnGetTaskList and redraws again.
            RefreshWnd();
            WCGGSClientListener.instance.sendMesByLog(GCWriter_022_001_PubTaskList.make_022_001_PubTaskList());
        }

        protected override void _onHideWnd()
        {
            // The callback is cleared only if it is still this window's, so one set by another
            // owner in the meantime is left alone. Delegates built from the same method and target
            // compare equal, which makes this check work.
            if (Singleton<GuildPubMgr>.instance.GetTaskCallBack == (Action<Dictionary<long, PubTask>>)OnGetTaskList)
                Singleton<GuildPubMgr>.instance.GetTaskCallBack = null;
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_PUBTASK, OnTaskUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_PUBTASK_ADD, OnTaskUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NOTICE, OnItemUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, OnItemUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnTimer);
            if (null != _m_wContainer)
                _m_wContainer.hideWnd();
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (null != _m_wContainer)
                _m_wContainer.discard();
            _m_wContainer = null;
        }
        #endregion

        /// <summary>
        /// 任务卷轴：道具表里 PubRefresh 类的道具，按 id 先普通后高级
        /// </summary>
        private void _initReelIds()
        {
            List<int> _t_ids = new List<int>();
            // Scans the whole item table once; sorting the ids keeps the basic/senior split
            // independent of table order.
            for (int i = 0; i < ItemTable.Count; i++)
            {
                Item _t_item = ItemTable.Items(i);
                if (_t_item.ItemType == EnumItemType.PubRefresh)
                    _t_ids.Add(_t_item.Id);
            }
            _t_ids.Sort();
            // An id of 0 marks a missing scroll: its count shows 0 and its button does nothing.
            _m_iBasicReelId = _t_ids.Count > 0 ? _t_ids[0] : 0;
            _m_iSeniorReelId = _t_ids.Count > 1 ? _t_ids[1] : 0;
        }

        #region 刷新
        private void OnGetTaskList(Dictionary<long, PubTask> _taskDic)
        {
            RefreshWnd();
        }

        private void OnTaskUpdate(object _objs)
        {
            RefreshWnd();
        }

        private void OnItemUpdate(object _objs)
        {
            _refreshCount();
        }

        private void OnTimer(object _objs)
        {
            _refreshResetTime();
        }

        private void RefreshWnd()
        {
            if (null != _m_wContainer)
                _m_wContainer.RefreshTask(GetSortedTaskList());
            _refreshCount();
            _refreshResetTime();
        }

        /// <summary>
        /// 任务按状态排序：完成的、进行中的、还没开始的；同状态按 sid
        /// </summary>
        public static List<PubTask> GetSortedTaskList()
        {
            List<PubTask> _t_list = new List<PubTask>(Singleton<GuildPubMgr>.instance.pubTaskDic.Values);
            // For example, Processing sid 5, Completed sid 9, another status sid 2 and Completed
            // sid 4 sort as Completed 4, Completed 9, Processing 5, then sid 2.
            _t_list.Sort((a, b) =>
            {
                int _t_res = _statusOrder(a.taskStatus).CompareTo(_statusOrder(b.taskStatus));
                return _t_res != 0 ? _t_res : a.taskSid.CompareTo(b.taskSid);
            });
            return _t_list;
        }

        private static int _statusOrder(PubTaskStatusType _status)
        {
            switch (_status)
            {
                case PubTaskStatusType.Completed: return 0;
                case PubTaskStatusType.Processing: return 1;
                // Every status other than Completed and Processing shares the last rank, so only
                // sid orders them.
                default: return 2;
            }
        }

        private void _refreshCount()
        {
            // A zero id skips the item lookup and shows 0.
            ALUGUICommon.setLabelTxt(wnd.txtBasicReelNum, _m_iBasicReelId > 0 ? Singleton<ItemMgr>.instance.GetItemCount(_m_iBasicReelId) : 0);
            ALUGUICommon.setLabelTxt(wnd.txtSeniorReelNum, _m_iSeniorReelId > 0 ? Singleton<ItemMgr>.instance.GetItemCount(_m_iSeniorReelId) : 0);
            ALUGUICommon.setLabelTxt(wnd.txtDiamondNum, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond));
            // The cost shown is the same GuildPubMgr value that OnClickRefresh checks against the
            // diamond balance.
            ALUGUICommon.setLabelTxt(wnd.txtCost, Singleton<GuildPubMgr>.instance.GetRefreshTaskCost());
        }

        /// <summary>
        /// 到下一次每日重置（当天 PublicResetTime 秒，过了算第二天）的剩余时间
        /// </summary>
        private void _refreshResetTime()
        {
            // Uses client time. With a PublicResetTime of 18000 at 07:00, today's 05:00 has
            // passed, so the target is 05:00 the next day and 22 hours remain; at exactly the
            // reset moment the target stays today and 0 is shown.
            DateTime _t_now = TimeUtil.GetCurrentTimeByClient();
            DateTime _t_reset = _t_now.Date.AddSeconds(GeneralTable.Instance.PublicResetTime);
            if (_t_now > _t_reset)
                _t_reset = _t_reset.AddDays(1);
            // Truncated to whole seconds for the H:M:S text; it updates on each TimerInSecond
            // message while the window is shown.
            int _t_seconds = (int)TimeUtil.GetDeltaTimeInSeconds(_t_reset, _t_now);
            ALUGUICommon.setLabelTxt(wnd.txtRestTimeTips, string.Format(SLGLanguageSqlite.instance.GetLanguage("PubTaskDisappear"), TimeUtil.ConvertSecondsToFormatStringHMS(_t_seconds)));
        }
        #endregion

        #region 按钮
        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickUseBasicReel(GameObject _go)
        {
            _useReel(_m_iBasicReelId);
        }

        private void OnClickUseSeniorReel(GameObject _go)
        {
            _useReel(_m_iSeniorReelId);
        }

        /// <summary>
        /// 用一张卷轴（加一个任务）；没有时打开获取途径
        /// </summary>
        private void _useReel(int _itemId)
        {
            // A non-positive id means no scroll of this kind is configured, so nothing happens.
            if (_itemId <= 0)
                return;
            if (Singleton<ItemMgr>.instance.GetItemCount(_itemId) <= 0)
            {
                // With none owned, the source window for the item opens instead of a request being
                // sent.
                SLGBasicUIWnd<GUIWndSource, GUIMonoSource>.instance.OpenWnd(_itemId);
                return;
            }
            // Asks the server to use one scroll; the task list and counts change only when the
            // update messages come back.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_006_001_ItemUse.make_006_001_ItemUse(_itemId, 1));
        }

        /// <summary>
        /// 钻石刷新还没开始的任务：没有可刷新的任务时提示；钻石不够时提示；否则确认后刷新
        /// </summary>
        private void OnClickRefresh(GameObject _go)
        {
            if (!Singleton<GuildPubMgr>.instance.IsCanRefresh())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("PubTaskNoRefresh"));
                return;
            }
            int _t_cost = Singleton<GuildPubMgr>.instance.GetRefreshTaskCost();
            if (!Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, _t_cost))
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"));
                return;
            }
            // Cost and balance are checked before the confirm dialog opens, not again on confirm;
            // the refresh request is sent only from the confirm callback.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                string.Format(SLGLanguageSqlite.instance.GetLanguage("PubTaskRefreshCost"), _t_cost),
                () => { WCGGSClientListener.instance.sendMesByLog(GCWriter_022_005_PubTaskCrystalRefresh.make_022_005_PubTaskCrystalRefresh()); });
        }
        #endregion
    }

    /// <summary>
    /// 酒馆任务列表：每个任务一行，行窗口按下标复用，多出的行隐藏
    /// </summary>
    public class GUIWndGuildPubContainer : _ATALUGUISubWndBasicContainer<GUIMonoGuildPubItem, GUIMonoGuildPubContainer, GUIWndGuildPubItem>
    {
        /// <summary>
        /// Grows to the longest task list shown; rows past the current list are hidden, not
        /// removed.
        /// </summary>
        private List<GUIWndGuildPubItem> _m_lItemList = new List<GUIWndGuildPubItem>();

        public GUIWndGuildPubContainer(GUIMonoGuildPubContainer _containerMono) : base(_containerMono)
        {
        }

        protected override GUIWndGuildPubItem _createItemWnd(GUIMonoGuildPubItem _itemMono)
        {
            return new GUIWndGuildPubItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
            // Each row is hidden explicitly when the container hides.
            for (int i = 0; i < _m_lItemList.Count; i++)
                _m_lItemList[i].hideWnd();
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            _m_lItemList.Clear();
        }

        public void RefreshTask(List<PubTask> _taskList)
        {
            for (int i = 0; i < _taskList.Count; i++)
            {
                // A row is created only when the index reaches the kept count. If creation yields
                // null, the method returns at once, so the remaining tasks and the hiding loop
                // below are skipped.
                if (_m_lItemList.Count <= i)
                {
                    GUIWndGuildPubItem _t_item = addItemWnd();
                    if (null == _t_item)
                        return;
                    _m_lItemList.Add(_t_item);
                }
                _m_lItemList[i].SetData(_taskList[i]);
                _m_lItemList[i].showWnd();
            }
            // For example, 6 kept rows and 4 tasks hide rows 4 and 5; an empty task list hides
            // every row.
            for (int i = _taskList.Count; i < _m_lItemList.Count; i++)
                _m_lItemList[i].hideWnd();
        }
    }
}
