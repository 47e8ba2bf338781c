/*
 * Shows the detail window for a points-based activity of the Infernal or Single type. It displays
 * the remaining time, the name, the current score against three reward tiers, where points come
 * from and per-tier reward items, with buttons for the leaderboard and the rules.
 * OpenWnd(ActivityGroup) takes the config doc, score and reward doc from ActivityMgr and the doc
 * tables, then opens the window. _onShowWnd reads that stored state to fill every section and
 * subscribes to the per-second timer and the two activity score messages, which _onHideWnd removes
 * again. The sub-window wrappers for tier items and sources are built once from the prefab's lists
 * in _onWndInitDone and dropped in _onDiscard.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using GarvaFen;
#region Model
using SLGGame.RefData;
#endregion
namespace SLGGame
{
    public class GUIWndActivityDetail : SLGBasicUIWnd<GUIWndActivityDetail, GUIMonoActivityDetail>
    {
        /// <summary>
        /// Score shown in the window; set from ActivityMgr when the window is opened, and again by
        /// the score-change handlers.
        /// </summary>
        int curIngegral;
        /// <summary>
        /// Key into ActivityRewardDocTable; for activity types other than Infernal and Single it is
        /// not reassigned on open and keeps its last value.
        /// </summary>
        int refActivityRewardId;
        /// <summary>
        /// Activity being shown; it stays null until the first accepted OpenWnd call, which is why
        /// the refresh handlers check it for null.
        /// </summary>
        ActivityGroup activityData;
        /// <summary>
        /// Only one of refInfernal and refSingle is set per open, matching
        /// activityData.activityType; the other may still hold a doc from an earlier open and is
        /// not read.
        /// </summary>
        private ActivityInfernalDoc refInfernal;
        private ActivitySingleDoc refSingle;
        /// <summary>
        /// Reward doc whose RewardList entries give the tier thresholds (Point) and whose
        /// RankReward entries feed the leaderboard.
        /// </summary>
        private ActivityRewardDoc reward;
        public List<GUIWndSubActivityIntegralItem> wndIntegralItemList;
        List<GUIWndSubIntegralSource> wndIntegralSourceList;
        /// <summary>
        /// Reused across rank clicks: cleared and refilled on each click.
        /// </summary>
        List<int> rankIdList = new List<int>();


        #region 初始化及销毁
        public GUIWndActivityDetail() : base(EALUIWndLayer.ADDITION)
        {
        }
        
        protected override string _monoAssetPath
        {
            get { return GUIMonoActivityDetail.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoActivityDetail.objName; }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }


        protected override void _onWndInitDone()
        {
            base._onWndInitDone();
            //Integral Item
            wndIntegralItemList = new List<GUIWndSubActivityIntegralItem>();
            // One wrapper per prefab entry, so the number of tier items is fixed by the prefab,
            // not by the reward data.
            if (wnd.monoIntegralItemList != null)
            {
                for (int i = 0; i < wnd.monoIntegralItemList.Count; i++)
                {
                    GUIWndSubActivityIntegralItem _sub_item = new GUIWndSubActivityIntegralItem(wnd.monoIntegralItemList[i]);
                    wndIntegralItemList.Add(_sub_item);
                }
            }
            //Source
            wndIntegralSourceList = new List<GUIWndSubIntegralSource>();
            // Source slots are likewise fixed by the prefab; SetInfernalSource and SetSingleSource
            // show only as many as the doc lists.
            if (wnd.monoInteralSourceList != null)
            {
                for (int i = 0; i < wnd.monoInteralSourceList.Count; i++)
                {
                    GUIWndSubIntegralSource _rank = new GUIWndSubIntegralSource(wnd.monoInteralSourceList[i]);
                    wndIntegralSourceList.Add(_rank);
                }
            }

            //Listener
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnRank, OnClickRank);
            ALUGUICommon.combineBtnClick(wnd.btnRule, OnClickRule);
        }

        protected override void _onShowWnd()
        {
            base._onShowWnd();
            // Passing null fills the countdown at once instead of leaving it blank until the first
            // timer message arrives.
            RefreshRemainTime(null);
            SetTitle();
            SetIntegralInfo();
            SetIntegralSource();
            SetIntegralStageReward();
            // Scrolls the content back to the top each time the window is shown.
            wnd.scrollGo.verticalNormalizedPosition = 1;
            // Handlers are registered on show and removed on hide, so no timer or score refresh
            // touches the window while it is hidden.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_INFERNAL, OnRefreshInfernal);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_SINGLE, OnRefreshSingle);
        }

        protected override void _onHideWnd()
        {
            base._onHideWnd();
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_INFERNAL, OnRefreshInfernal);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_SINGLE, OnRefreshSingle);
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {
            // Only the tier items are hidden here; afterwards both lists are null until init
            // builds them again.
            for (int i = 0; i < wndIntegralItemList.Count; i++)
            {
                wndIntegralItemList[i].hideWnd();
            }
            wndIntegralItemList.Clear();
            wndIntegralSourceList.Clear();
            wndIntegralItemList = null;
            wndIntegralSourceList = null;
        }

        #endregion

        void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        void OnClickSource()
        {
            
        }
        
        void OnClickRank(GameObject _go)
        {
            // Copies every RankReward id of the current reward doc, in order, into the reused list
            // before opening the leaderboard.
            rankIdList.Clear();
            for (int i = 0; i < reward.RankRewardLength; i++)
            {
                rankIdList.Add(reward.RankReward(i));
            }
            GUIWndActivityLeaderBoard.instance.OpenWnd(rankIdList);
        }

        void OnClickRule(GameObject _go)
        {
            // Rule page id passed to GUIWndRule: 6 for Infernal, 7 for Single, and 1 for any other
            // activity type.
            int _wndType = 1;
            switch (activityData.activityType)
            {
                case EnumActivityType.Infernal:
                    _wndType = 6;
                    break;
                case EnumActivityType.Single:
                    _wndType = 7;
                    break;
            }
            GUIWndRule.instance.OpenWnd(_wndType);
        }

        #region 打开窗口
        public void OpenWnd(ActivityGroup _data)
        {
            // Null data, or an activity whose summary kind is not Point, is ignored and the window
            // stays closed.
            if (_data == null)
            {
                return;
            }
            if (_data.refActivity.ActivitySumary != EnumActivitySumary.Point)
            {
                return;
            }
            activityData = _data;
            // Score and reward id come from ActivityMgr's per-type values; other types skip the
            // switch and reuse the values from an earlier open.
            switch (_data.activityType)
            {
                case EnumActivityType.Infernal:
                    refInfernal = ActivityInfernalDocTable.ActivityInfernalDocsByKey(_data.refDefiniteId);
                    curIngegral = ActivityMgr.instance.infernalIntegral;
                    refActivityRewardId = ActivityMgr.instance.infernalRewardId;
                    break;
                case EnumActivityType.Single:
                    refSingle = ActivitySingleDocTable.ActivitySingleDocsByKey(_data.refDefiniteId);
                    curIngegral = ActivityMgr.instance.singleIntegral;
                    refActivityRewardId = ActivityMgr.instance.singleRewardId;
                    break;
            }
            // Resolved before OpenWnd() because showing the window reads reward for the tiers, the
            // stage and the rank list.
            reward = ActivityRewardDocTable.ActivityRewardDocsByKey(refActivityRewardId);
            OpenWnd();
        }
        #endregion

        #region 设置数据
        #region 设置活动名
        void SetTitle()
        {
            ALUGUICommon.setLabelTxt(wnd.txtActivityName, SLGLanguageSqlite.instance.GetLanguage(activityData.refActivity.Name));
        }
        #endregion
        #region 设置积分信息
        void SetIntegralInfo()
        {
            ALUGUICommon.setLabelTxt(wnd.txtCurIntegral, curIngegral);
            ALUGUICommon.setLabelTxt(wnd.txtNextIntegral, GetNextIntegralDifference());
            // The points-to-next-tier group is hidden once the difference is 0, which only happens
            // when the score is at or above the last threshold.
            ALUGUICommon.setGameObjEnable(wnd.goNextIntegral, GetNextIntegralDifference() != 0);
            // Reads exactly three tiers, so RewardList must hold at least three entries.
            ALUGUICommon.setLabelTxt(wnd.txtFirstIntegralStage, reward.RewardList(0).Value.Point);
            ALUGUICommon.setLabelTxt(wnd.txtSecondIntegralStage, reward.RewardList(1).Value.Point);
            ALUGUICommon.setLabelTxt(wnd.txtThirdIntegralStage, reward.RewardList(2).Value.Point);
            // Each bar fills only its own tier's range. With thresholds 100, 300, 600: score 50 is
            // stage 1 and bar one is 0.5; score 150 is stage 2, so bar one is full and bar two is
            // (150-100)/(300-100) = 0.25. Score 700 is past every threshold, so the stage is the
            // last one (3 with three entries) and bar three gets (700-300)/300, above 1.
            switch (GetIntegralStage())
            {
                case 1:
                    wnd.sliderFirstStage.value = (float)curIngegral / reward.RewardList(0).Value.Point;
                    wnd.sliderSecondStage.value = 0;
                    wnd.sliderThirdStage.value = 0;
                    break;
                case 2:
                    wnd.sliderFirstStage.value = 1;
                    wnd.sliderSecondStage.value = (float)(curIngegral - reward.RewardList(0).Value.Point) / (reward.RewardList(1).Value.Point - reward.RewardList(0).Value.Point);
                    wnd.sliderThirdStage.value = 0;
                    break;
                case 3:
                    wnd.sliderFirstStage.value = 1;
                    wnd.sliderSecondStage.value = 1;
                    wnd.sliderThirdStage.value = (float)(curIngegral - reward.RewardList(1).Value.Point) / (reward.RewardList(2).Value.Point - reward.RewardList(1).Value.Point);
                    break;
            }
            // A bar at or above 1 shows its max marker, and the stage marks flag the tier the
            // score currently sits in.
            ALUGUICommon.setGameObjEnable(wnd.goMaxFirstStage, wnd.sliderFirstStage.value >= 1);
            ALUGUICommon.setGameObjEnable(wnd.goMaxSecondStage, wnd.sliderSecondStage.value >= 1);
            ALUGUICommon.setGameObjEnable(wnd.goMaxThirdStage, wnd.sliderThirdStage.value >= 1);
            ALUGUICommon.setGameObjEnable(wnd.goFirstMark, GetIntegralStage() == 1);
            ALUGUICommon.setGameObjEnable(wnd.goSecondMark, GetIntegralStage() == 2);
            ALUGUICommon.setGameObjEnable(wnd.goThirdMark, GetIntegralStage() == 3);
        }
        #endregion
        #region 设置积分来源
        void SetIntegralSource()
        {
            switch (activityData.activityType)
            {
                case EnumActivityType.Infernal:
                    SetInfernalSource();
                    break;
                case EnumActivityType.Single:
                    SetSingleSource();
                    break;
            }
        }

        /// <summary>
        /// Slots past the doc's SourceLength are hidden, and sources beyond the slot count are not
        /// shown.
        /// </summary>
        void SetInfernalSource()
        {
            for (int i = 0; i < wndIntegralSourceList.Count; i++)
            {
                if (i < refInfernal.SourceLength)
                {
                    wndIntegralSourceList[i].SetData(refInfernal.Source(i));
                    wndIntegralSourceList[i].showWnd();
                }
                else
                {
                    wndIntegralSourceList[i].hideWnd();
                }
            }
        }

        /// <summary>
        /// Relies on refSingle having been set by OpenWnd for a Single activity.
        /// </summary>
        void SetSingleSource()
        {
            for (int i = 0; i < wndIntegralSourceList.Count; i++)
            {
                if (i < refSingle.SourceLength)
                {
                    wndIntegralSourceList[i].SetData(refSingle.Source(i));
                    wndIntegralSourceList[i].showWnd();
                }
                else
                {
                    wndIntegralSourceList[i].hideWnd();
                }
            }
        }
        #endregion
        #region 设置积分阶段奖励
        void SetIntegralStageReward()
        {
            if (wndIntegralItemList != null)
            {
                for (int i = 0; i < wndIntegralItemList.Count; i++)
                {
                    // Item i gets tier index i together with the shared reward doc and the current
                    // score.
                    wndIntegralItemList[i].SetData(reward, i, curIngegral);
                    wndIntegralItemList[i].showWnd();
                }
            }
        }
        #endregion
        #region 获取当前积分阶段
        /// <summary>
        /// Returns the 1-based index of the first tier whose Point is above the score, so a score
        /// equal to a threshold counts as the next tier: 100 with thresholds 100, 300 gives 2. At
        /// or beyond the last threshold it returns RewardListLength.
        /// </summary>
        int GetIntegralStage()
        {
            for (int i = 0; i < reward.RewardListLength; i++)
            {
                if (curIngegral < reward.RewardList(i).Value.Point)
                {
                    return i + 1;
                }
            }
            return reward.RewardListLength;
        }
        #endregion
        #region 计算下一阶段与当前积分之间的差值
        /// <summary>
        /// Points still needed for the tier found by GetIntegralStage. With thresholds 100, 300,
        /// 600 and score 150 it is 300 - 150 = 150; past the last threshold the negative result is
        /// clamped to 0.
        /// </summary>
        int GetNextIntegralDifference()
        {
            int stage = reward.RewardList(GetIntegralStage() - 1).Value.Point;
            return Mathf.Max(0, stage - curIngegral);
        }
        #endregion

        /// <summary>
        /// Scratch values for RefreshRemainTime, overwritten on every tick.
        /// </summary>
        int seconds;
        DateTime serverTime;
        /// <summary>
        /// Between noticeTime and beginTime it counts down to the start; otherwise it counts down
        /// to endTime, and a non-positive delta shows the ended text instead.
        /// </summary>
        void RefreshRemainTime(object _obj)
        {
            serverTime = TimeUtil.GetCurrentTimeByClient();
            if (serverTime > activityData.noticeTime && serverTime < activityData.beginTime)
            {
                seconds = (int)TimeUtil.GetDeltaTimeInSeconds(activityData.beginTime, serverTime);
                ALUGUICommon.setLabelTxt(wnd.txtRemainTime, SLGLanguageSqlite.instance.getLanguage("ActivityOpeningCD", TimeUtil.ConvertSecondsToStringByActivity(seconds, false)));
            }
            else
            {
                seconds = (int)TimeUtil.GetDeltaTimeInSeconds(activityData.endTime, serverTime);
                if (seconds <= 0)
                {
                    ALUGUICommon.setLabelTxt(wnd.txtRemainTime, SLGLanguageSqlite.instance.GetLanguage("ActivityEndTips"));
                }
                else
                {
                    ALUGUICommon.setLabelTxt(wnd.txtRemainTime, SLGLanguageSqlite.instance.getLanguage("ActivityRemainingTime", TimeUtil.ConvertSecondsToStringByActivity(seconds, false)));
                }
            }
        }
        #endregion

        /// <summary>
        /// Only the score and the tier bars are redrawn here, and only while the window shows that
        /// activity. Sources and stage reward items keep what was set at show time.
        /// </summary>
        void OnRefreshInfernal(object _obj)
        {
            if (activityData == null || activityData.activityType != EnumActivityType.Infernal)
            {
                return;
            }
            curIngegral = ActivityMgr.instance.infernalIntegral;
            SetIntegralInfo();
        }

        /// <summary>
        /// Mirrors OnRefreshInfernal for the Single score, so sources and reward items are left as
        /// they were at show time.
        /// </summary>
        void OnRefreshSingle(object _obj)
        {
            if (activityData == null || activityData.activityType != EnumActivityType.Single)
            {
                return;
            }
            curIngegral = ActivityMgr.instance.singleIntegral;
            SetIntegralInfo();
        }
    }
}
