/*
 * Draws one row of the activity list from an ActivityGroup and sends its click to the matching
 * activity window. SetData fills the name, the red dot, the Point or normal layout and the
 * countdown. While the row is shown, a per-second timer redraws the countdown and the Infernal and
 * Single score messages redraw the tier bars. Scores and reward docs come from ActivityMgr, chosen
 * by the activity type, and a click records the activity in ActivityMgr before its window opens.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// One row of the activity panel (GUIWndActivityContainer): name, time left, the score tiers of
    /// a points activity, and the red dot until the player opens it. A click marks the activity
    /// seen and opens its own window.
    /// </summary>
    public class GUIWndActivityItem : _ATALBasicUISubWnd<GUIMonoActivityItem>
    {
        /// <summary>
        /// Activity drawn by the row. It is null before SetData and after _onDiscard, and the
        /// handlers return early in that case.
        /// </summary>
        private ActivityGroup activityData;

        public GUIWndActivityItem(GUIMonoActivityItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnActivity, OnClickActivity);
        }

        protected override void _onShowWnd()
        {
            // Registered on show and removed on hide, so a hidden row stops reacting to ticks and
            // score changes.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_INFERNAL, OnRefreshIntegral);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_SINGLE, OnRefreshIntegral);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_INFERNAL, OnRefreshIntegral);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_SINGLE, OnRefreshIntegral);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            activityData = null;
        }

        public void SetData(ActivityGroup _data)
        {
            activityData = _data;
            // A null activity only clears the field; the labels and markers keep what they showed
            // last.
            if (activityData == null)
            {
                return;
            }
            ALUGUICommon.setLabelTxt(wnd.txtActivityName, SLGLanguageSqlite.instance.GetLanguage(activityData.refActivity.Name));
            ALUGUICommon.setGameObjEnable(wnd.goRedIcon, !activityData.isClicked);

            // Point activities show the score bars in goIntegral and all others show goNormal.
            // SetIntegralInfo runs only for Point.
            bool isPoint = activityData.refActivity.ActivitySumary == EnumActivitySumary.Point;
            ALUGUICommon.setGameObjEnable(wnd.goIntegral, isPoint);
            ALUGUICommon.setGameObjEnable(wnd.goNormal, !isPoint);
            if (isPoint)
            {
                SetIntegralInfo();
            }
            // Runs once now so the countdown shows before the next timer tick.
            RefreshRemainTime(null);
        }

        /// <summary>
        /// The score and reward row of the points activities kept in ActivityMgr; each bar fills
        /// within its own tier span, as in GUIWndActivityDetail.
        /// </summary>
        private void SetIntegralInfo()
        {
            int curIntegral;
            int rewardId;
            // Infernal, Single and Hunt have their own score and reward fields. Every other type
            // falls back to the cycle fields.
            switch (activityData.activityType)
            {
                case EnumActivityType.Infernal:
                    curIntegral = ActivityMgr.instance.infernalIntegral;
                    rewardId = ActivityMgr.instance.infernalRewardId;
                    break;
                case EnumActivityType.Single:
                    curIntegral = ActivityMgr.instance.singleIntegral;
                    rewardId = ActivityMgr.instance.singleRewardId;
                    break;
                case EnumActivityType.Hunt:
                    curIntegral = ActivityMgr.instance.huntingIntegral;
                    rewardId = ActivityMgr.instance.huntingRewardId;
                    break;
                default:
                    curIntegral = ActivityMgr.instance.cycleIntegral;
                    rewardId = ActivityMgr.instance.cycleRewardId;
                    break;
            }
            ALUGUICommon.setLabelTxt(wnd.txtIntegralTips, curIntegral);
            // An unknown reward id empties all three bars, so all the max markers below hide.
            if (!ActivityRewardDocTable.ContainsKey(rewardId))
            {
                wnd.sliderFirstStage.value = 0;
                wnd.sliderSecondStage.value = 0;
                wnd.sliderThirdStage.value = 0;
            }
            else
            {
                ActivityRewardDoc reward = ActivityRewardDocTable.ActivityRewardDocsByKey(rewardId);
                Slider[] sliders = { wnd.sliderFirstStage, wnd.sliderSecondStage, wnd.sliderThirdStage };
                int lower = 0;
                // Each bar spans from the previous tier's Point to its own. Tiers at 100, 300 and
                // 600 with a score of 200 give 200/100 clamped to 1, 100/200 = 0.5 and -100/300
                // clamped to 0, so only the first max marker shows.
                for (int i = 0; i < sliders.Length; i++)
                {
                    // A doc with fewer than three tiers leaves the extra bars empty.
                    if (i >= reward.RewardListLength)
                    {
                        sliders[i].value = 0;
                        continue;
                    }
                    int upper = reward.RewardList(i).Value.Point;
                    // A tier that is not above the previous one counts as a full bar, instead of
                    // dividing by a zero or negative span.
                    sliders[i].value = upper > lower ? Mathf.Clamp01((float)(curIntegral - lower) / (upper - lower)) : 1;
                    lower = upper;
                }
            }
            // A bar counts as full only at a value of 1, which the clamp gives once the score
            // reaches the tier's Point.
            ALUGUICommon.setGameObjEnable(wnd.goMaxFirstStage, wnd.sliderFirstStage.value >= 1);
            ALUGUICommon.setGameObjEnable(wnd.goMaxSecondStage, wnd.sliderSecondStage.value >= 1);
            ALUGUICommon.setGameObjEnable(wnd.goMaxThirdStage, wnd.sliderThirdStage.value >= 1);
        }

        /// <summary>
        /// Before it opens the row counts down to the opening; while it runs, to its end; after the
        /// end it shows the end text.
        /// </summary>
        private void RefreshRemainTime(object _obj)
        {
            if (activityData == null)
            {
                return;
            }
            DateTime serverTime = TimeUtil.GetCurrentTimeByClient();
            // At exactly endTime neither flag is set, so the running state shows while the text
            // below, with a delta of zero, already reads the end tip.
            bool preparing = serverTime < activityData.beginTime;
            bool completed = serverTime > activityData.endTime;
            ALUGUICommon.setGameObjEnable(wnd.goPreparing, preparing);
            ALUGUICommon.setGameObjEnable(wnd.goProgressing, !preparing && !completed);
            ALUGUICommon.setGameObjEnable(wnd.goCompleted, completed);
            // goInfo stays visible before the start and while the activity runs, and hides once it
            // has ended.
            ALUGUICommon.setGameObjEnable(wnd.goInfo, !completed);
            int seconds;
            if (preparing)
            {
                seconds = (int)TimeUtil.GetDeltaTimeInSeconds(activityData.beginTime, serverTime);
                ALUGUICommon.setLabelTxt(wnd.txtRemainTime, SLGLanguageSqlite.instance.getLanguage("ActivityOpeningCD", TimeUtil.ConvertSecondsToStringByActivity(seconds, false)));
            }
            else
            {
                seconds = (int)TimeUtil.GetDeltaTimeInSeconds(activityData.endTime, serverTime);
                if (seconds <= 0)
                    ALUGUICommon.setLabelTxt(wnd.txtRemainTime, SLGLanguageSqlite.instance.GetLanguage("ActivityEndTips"));
                else
                    ALUGUICommon.setLabelTxt(wnd.txtRemainTime, SLGLanguageSqlite.instance.getLanguage("ActivityRemainingTime", TimeUtil.ConvertSecondsToStringByActivity(seconds, false)));
            }
        }

        private void OnRefreshIntegral(object _obj)
        {
            // Only the Infernal and Single messages reach this handler, but any Point activity
            // redraws from the current ActivityMgr values.
            if (activityData != null && activityData.refActivity.ActivitySumary == EnumActivitySumary.Point)
            {
                SetIntegralInfo();
            }
        }

        private void OnClickActivity(GameObject _go)
        {
            if (activityData == null)
            {
                return;
            }
            // The click re-sorts the list (clicked rows go last), which hands this row another
            // activity; the one clicked is kept for the window it opens.
            ActivityGroup _t_data = activityData;
            ActivityMgr.instance.ClickActivity(_t_data);
            // Hidden directly, without waiting for SetData to run again.
            ALUGUICommon.setGameObjEnable(wnd.goRedIcon, false);
            // The window is chosen by the kept activity's type, not by the row's current data.
            switch (_t_data.activityType)
            {
                case EnumActivityType.Hunt:
                    SLGBasicUIWnd<GUIWndActivityHuntingCompetition, GUIMonoActivityHuntingCompetition>.instance.OpenWnd(_t_data);
                    break;
                case EnumActivityType.Altar:
                    SLGBasicUIWnd<GUIWndActivityAltar, GUIMonoActivityAltar>.instance.OpenWnd(_t_data);
                    break;
                case EnumActivityType.FestivalExchange:
                    SLGBasicUIWnd<GUIWndActivityExchange, GUIMonoActivityExchange>.instance.OpenWnd(_t_data);
                    break;
                case EnumActivityType.FestivalShop:
                    SLGBasicUIWnd<GUIWndActivityShop, GUIMonoActivityShop>.instance.OpenWnd(_t_data);
                    break;
                default:
                    // The points window takes every activity summarised as Point and ignores the
                    // rest.
                    SLGBasicUIWnd<GUIWndActivityDetail, GUIMonoActivityDetail>.instance.OpenWnd(_t_data);
                    break;
            }
        }
    }
}
