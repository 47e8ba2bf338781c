/*
 * Shows a hunting-activity panel for one activity group, with integral reward rows, the player's
 * hunting rank and a live countdown. OpenWnd stores the group, shows the window and sends a
 * panel-info request. While the window is shown, it rebuilds its contents on ACTIVITY_HUNT
 * messages and updates the countdown on the per-second timer message. SetData reads the reward id,
 * integral and rank from the ActivityMgr singleton and fills a reused pool of reward rows. It also
 * collects the rank reward ids that the rank button passes to the ranking window.
 */
namespace SLGGame
{
    using GarvaFen;
    using LitJson;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;
    using SLGGame.RefData;

    /// <summary>
    /// 击杀排行
    /// </summary>
    public class GUIWndActivityHuntingCompetition : SLGBasicUIWnd<GUIWndActivityHuntingCompetition, GUIMonoActivityHuntingCompetition>
    {
        /// <summary>
        /// Ranks 1 through 100 show the numbered ActivityRank text; 0, negative values or 101 show
        /// RankNotOnTheList.
        /// </summary>
        private const int Max_RANK_NUM = 100;

        /// <summary>
        /// Assigned in OpenWnd before showWnd, because _onShowWnd, SetData and the countdown all
        /// read it.
        /// </summary>
        private ActivityGroup activityData;
        /// <summary>
        /// Item界面列表
        /// </summary>
        private List<GUIWndSubActivityIntegralItem> _m_lItemWndList;

        /// <summary>
        /// Rank reward ids from the current reward doc, rebuilt on every SetData and handed to the
        /// ranking window by OnClickRank.
        /// </summary>
        private List<int> rewardListId;

        private System.DateTime serverTime;

        private int seconds;

        public GUIWndActivityHuntingCompetition() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
        }

        /* Protected Methods or Derived Virtual Function */
        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoActivityHuntingCompetition.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoActivityHuntingCompetition.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            _m_lItemWndList = new List<GUIWndSubActivityIntegralItem>();
            rewardListId = new List<int>();
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnRank, OnClickRank);
        }

        protected override void _onShowWnd()
        {
            ALUGUICommon.setLabelTxt(wnd.txtTitle, SLGLanguageSqlite.instance.GetLanguage(activityData.refActivity.Name));
            SetData();
            // Subscriptions exist only while the window is shown; _onHideWnd removes both.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_HUNT, RefreshWnd);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_HUNT, RefreshWnd);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // Hides every pooled row before the list is dropped.
            for (int i = 0; i < _m_lItemWndList.Count; ++i)
            {
                _m_lItemWndList[i].hideWnd();
            }
            _m_lItemWndList.Clear();
            _m_lItemWndList = null;
            rewardListId.Clear();
            rewardListId = null;
        }

        /* Event Callbacks*/
        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
        /// <summary>
        /// 打开排行
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickRank(GameObject _go)
        {
            // Sends a ranking request for this activity, then opens the ranking window with the
            // cached reward ids, hunting rank and integral.
            WCGGSClientListener.instance.sendMesByLog(
                GCWriter_028_008_ActicityRank.make_028_008_ActicityRank(activityData.refActivityId));
            SLGBasicUIWnd<GUIWndActivityRanking, GUIMonoActivityRanking>.instance.OpenWnd(
                rewardListId, Singleton<ActivityMgr>.instance.huntingRank, Singleton<ActivityMgr>.instance.huntingIntegral);
        }

        public void OpenWnd(ActivityGroup _activityData)
        {
            activityData = _activityData;
            showWnd();
            // The panel first shows with the values ActivityMgr already holds; ACTIVITY_HUNT
            // messages received while shown rebuild it through RefreshWnd.
            WCGGSClientListener.instance.sendMesByLog(
                GCWriter_028_014_ActicityPanelInfo.make_028_014_ActicityPanelInfo(_activityData.refActivityId));
        }

        private void SetData()
        {
            int _rewardId = Singleton<ActivityMgr>.instance.huntingRewardId;
            int _integral = Singleton<ActivityMgr>.instance.huntingIntegral;
            ActivityRewardDoc _doc = ActivityRewardDocTable.ActivityRewardDocsByKey(_rewardId);
            GUIWndSubActivityIntegralItem _wnd = null;
            // Same pooling as the reward rows elsewhere: row i receives the doc, its index i and
            // the current integral, and extra pooled rows are hidden by the following loop.
            for (int i = 0; i < _doc.RewardListLength; i++)
            {
                if (i >= _m_lItemWndList.Count)
                {
                    _wnd = addItemWnd();
                    if (_wnd == null)
                        continue;
                    _m_lItemWndList.Add(_wnd);
                }
                _wnd = _m_lItemWndList[i];
                _wnd.SetData(_doc, i, _integral);
                _wnd.showWnd();
            }
            for (int i = _doc.RewardListLength; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
            rewardListId.Clear();
            // Looks up the same reward doc again to read its rank reward list into rewardListId.
            var _doc2 = ActivityRewardDocTable.ActivityRewardDocsByKey(_rewardId);
            for (int i = 0; i < _doc2.RankRewardLength; i++)
            {
                rewardListId.Add(_doc2.RankReward(i));
            }
            // Sets the countdown at once instead of waiting for the first timer tick.
            RefreshRemainTime(null);
            string _tipsString = "";   //排名
            if (Singleton<ActivityMgr>.instance.huntingRank > 0 && Singleton<ActivityMgr>.instance.huntingRank <= Max_RANK_NUM)
                _tipsString = SLGLanguageSqlite.instance.getLanguage("ActivityRank", Singleton<ActivityMgr>.instance.huntingRank);
            else
                _tipsString = SLGLanguageSqlite.instance.GetLanguage("RankNotOnTheList");
            ALUGUICommon.setLabelTxt(wnd.txtRankNum, _tipsString);
        }
        private GUIWndSubActivityIntegralItem addItemWnd()
        {
            GUIMonoSubActivityIntegralItem _mono = GameObject.Instantiate(wnd.monoIntergralReward);
            // Captures the template's scale before reparenting and reapplies it, so the row keeps
            // its prefab size under goParent.
            Vector3 _scale = _mono.transform.localScale;
            GUIWndSubActivityIntegralItem _wnd = new GUIWndSubActivityIntegralItem(_mono);
            _wnd.wnd.transform.SetParent(wnd.goParent.transform);
            _wnd.wnd.transform.localPosition = Vector3.zero;
            _wnd.wnd.transform.localScale = _scale;
            _wnd.showWnd();
            return _wnd;
        }

        /// <summary>
        /// 刷新活动倒计时
        /// </summary>
        /// <param name="_obj"></param>
        private void RefreshRemainTime(System.Object _obj)
        {
            serverTime = TimeUtil.GetCurrentTimeByClient();
            // Strictly between noticeTime and beginTime, the label counts down to the opening. At
            // any other time, including before noticeTime, the label counts toward endTime. A
            // delta of zero or less shows the end text.
            if (serverTime > activityData.noticeTime && serverTime < activityData.beginTime)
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

        /// <summary>
        /// Rebuilds rows, rank reward ids, countdown and rank label from ActivityMgr's current
        /// values.
        /// </summary>
        private void RefreshWnd(System.Object _obj)
        {
            SetData();
        }
    }
}
