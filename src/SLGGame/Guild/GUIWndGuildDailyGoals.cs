/*
 * Shows the guild daily goals window. On show it subscribes to two GuildMgr update messages, draws
 * the goal tasks GuildMgr already holds, and asks the server for fresh progress; either message
 * redraws the window. The window owns a container that keeps a reusable pool of item sub-windows,
 * one per goal, growing it on demand and hiding spare items rather than destroying them. Each item
 * splits its goal into stages from reference data and sets one slider and one of three buttons per
 * stage. The window button and the item buttons send the same fetch request, which carries no
 * goal.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 公会每日目标：各目标的进度与分段奖励（未达成、可领取、已领取），领取达成的奖励（010_062）；
    /// 显示时向服务器要目标进度（010_061）
    /// </summary>
    public class GUIWndGuildDailyGoals : SLGBasicUIWnd<GUIWndGuildDailyGoals, GUIMonoGuildDailyGoals>
    {
        private GUIWndGuildDailyGoalsContainer _m_wContainer;

        public GUIWndGuildDailyGoals()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoGuildDailyGoals.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoGuildDailyGoals.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.GuildDailyGoalsContainerMono)
                _m_wContainer = new GUIWndGuildDailyGoalsContainer(wnd.GuildDailyGoalsContainerMono);
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnGetRereward, _onClickGetReward);
        }

        protected override void _onShowWnd()
        {
            // Subscriptions are made before the request at the end of this method and removed in
            // _onHideWnd, so redraws only happen while the window is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_DAILYTASK, _onUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_DAILYTASKREC, _onUpdate);
            if (null != _m_wContainer)
                _m_wContainer.showWnd();
            // Drawing the held data first keeps the window filled while the 010_061 reply is
            // pending.
            _refresh();
            Singleton<GuildMgr>.instance.Send_GCWriter_010_061_GuildGoalInfo();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_DAILYTASK, _onUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_DAILYTASKREC, _onUpdate);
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

        private void _refresh()
        {
            if (null != _m_wContainer)
                _m_wContainer.RefreshGoals(Singleton<GuildMgr>.instance.GetGoalTasks());
            // The claim button is enabled only while GuildMgr reports a reached, unclaimed stage;
            // the click handler checks the same condition again before sending.
            ALUGUICommon.setButtonEnable(wnd.btnGetRereward, Singleton<GuildMgr>.instance.IsHaveDailyGoalReward());
        }

        private void _onUpdate(object _obj)
        {
            _refresh();
        }

        private void _onClickGetReward(GameObject _go)
        {
            if (Singleton<GuildMgr>.instance.IsHaveDailyGoalReward())
                Singleton<GuildMgr>.instance.Send_GCWriter_010_062_GuildGoalFetch();
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
    }

    /// <summary>每日目标的列表</summary>
    public class GUIWndGuildDailyGoalsContainer : _ATALUGUISubWndBasicContainer<GUIMonoGuildDailyGoalsItem, GUIMonoGuildDailyGoalsContainer, GUIWndGuildDailyGoalsItem>
    {
        /// <summary>
        /// Items created so far, in display order: item i shows task i. They are only hidden when
        /// unused and are dropped on discard.
        /// </summary>
        private List<GUIWndGuildDailyGoalsItem> _m_lItems = new List<GUIWndGuildDailyGoalsItem>();

        public GUIWndGuildDailyGoalsContainer(GUIMonoGuildDailyGoalsContainer _mono)
            : base(_mono)
        {
        }

        protected override GUIWndGuildDailyGoalsItem _createItemWnd(GUIMonoGuildDailyGoalsItem _itemMono)
        {
            return new GUIWndGuildDailyGoalsItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            _m_lItems.Clear();
        }

        public void RefreshGoals(List<GuildTask> _tasks)
        {
            // Example: with 5 pooled items and 3 tasks, items 0 to 2 are refreshed and shown and
            // items 3 and 4 are hidden; with 3 items and 5 tasks, items 3 and 4 are created first.
            for (int i = 0; i < _tasks.Count; i++)
            {
                if (_m_lItems.Count <= i)
                {
                    GUIWndGuildDailyGoalsItem _t_item = addItemWnd();
                    // If no further item can be created, the method stops here: later tasks are
                    // not drawn and the hiding loop is skipped.
                    if (null == _t_item)
                        return;
                    _m_lItems.Add(_t_item);
                }
                _m_lItems[i].RefreshItem(_tasks[i]);
                _m_lItems[i].showWnd();
            }
            for (int i = _tasks.Count; i < _m_lItems.Count; i++)
                _m_lItems[i].hideWnd();
        }
    }

    /// <summary>
    /// 一个每日目标：名称、进度与总数，每段的进度条与奖励按钮（未达成、可领取、已领取），
    /// 可领取的奖励点击后领取（010_062）
    /// </summary>
    public class GUIWndGuildDailyGoalsItem : _ATALBasicUISubWnd<GUIMonoGuildDailyGoalsItem>
    {
        private GuildTask _m_vTask;

        public GUIWndGuildDailyGoalsItem(GUIMonoGuildDailyGoalsItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd || null == wnd.btnRewardOpen)
                return;
            for (int i = 0; i < wnd.btnRewardOpen.Count; i++)
            {
                if (null != wnd.btnRewardOpen[i])
                    ALUGUICommon.combineBtnClick(wnd.btnRewardOpen[i].gameObject, _onClickRewardOpen);
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            _m_vTask = null;
        }

        public void RefreshItem(GuildTask _task)
        {
            if (null == _task)
                return;
            _m_vTask = _task;
            // One stage per threshold in GuildGoalsRequireList; each threshold is compared with
            // the goal's total progress.
            int _t_stages = _task.refData.GuildGoalsRequireListLength;
            ALUGUICommon.setLabelTxt(wnd.txtTitle, SLGLanguageSqlite.instance.GetLanguage(StringUtil.StringBuild("GuildGoals_", _task.refID)));
            ALUGUICommon.setLabelTxt(wnd.txtProgress, _task.progress);
            ALUGUICommon.setLabelTxt(wnd.txtTotal, _t_stages > 0 ? _task.GetGoalsTotalPoint() : 0);
            // Only three threshold labels exist; later stages get buttons and sliders but no
            // label.
            Text[] _t_rewardTxts = new Text[] { wnd.txtReward1, wnd.txtReward2, wnd.txtReward3 };
            int _t_prev = 0;
            for (int i = 0; i < _t_stages; i++)
            {
                int _t_require = _task.refData.GuildGoalsRequireList(i);
                bool _t_reach = _task.progress >= _t_require;
                // rewardState holds the indices of stages already claimed; a null set counts as
                // nothing claimed.
                bool _t_fetched = null != _task.rewardState && _task.rewardState.Contains(i);
                if (i < _t_rewardTxts.Length)
                    ALUGUICommon.setLabelTxt(_t_rewardTxts[i], _t_require);
                // Exactly one button per stage is shown: locked when not reached, open when
                // reached but unclaimed, opened when claimed.
                _setButton(wnd.btnReward, i, !_t_reach);
                _setButton(wnd.btnRewardOpen, i, _t_reach && !_t_fetched);
                _setButton(wnd.btnRewardOpened, i, _t_reach && _t_fetched);
                if (null != wnd.sliderList && i < wnd.sliderList.Count && null != wnd.sliderList[i])
                {
                    // Each slider covers only its own band between the previous threshold and this
                    // one. Example: thresholds 100 and 300 with progress 200 give slider 0 = 1 and
                    // slider 1 = (200 - 100) / 200 = 0.5.
                    int _t_range = _t_require - _t_prev;
                    // A band of zero or less cannot be divided, so the slider is simply full when
                    // the threshold is reached and empty otherwise.
                    wnd.sliderList[i].value = _t_range > 0 ? Mathf.Clamp01((float)(_task.progress - _t_prev) / _t_range) : (_t_reach ? 1f : 0f);
                }
                _t_prev = _t_require;
            }
        }

        private static void _setButton(List<Button> _list, int _index, bool _show)
        {
            // Missing lists, short lists and null slots are skipped, so a prefab may hold fewer
            // buttons than there are stages.
            if (null != _list && _index < _list.Count && null != _list[_index])
                ALUGUICommon.setGameObjEnable(_list[_index].gameObject, _show);
        }

        private void _onClickRewardOpen(GameObject _go)
        {
            // The request names no goal or stage, so every open button sends the identical
            // request.
            if (null != _m_vTask)
                Singleton<GuildMgr>.instance.Send_GCWriter_010_062_GuildGoalFetch();
        }
    }
}
