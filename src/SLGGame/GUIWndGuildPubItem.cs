/*
 * Shows one task row. SetData takes a PubTask and fills in its name, duration and star icons, then
 * turns widgets on or off by task status. For a running task it reads the task's end time from
 * UserInfoTimerMgr to draw the countdown, the progress slider and a daily reset notice. Reward
 * icons come from a pool of GUIWndBackpackItem widgets that grows on demand and is reused across
 * SetData calls. While the window is shown it listens for per-second ticks, which call
 * RefreshRemainTime, and for task updates, which stop those ticks once the shown task reaches
 * state 2. Both listeners are removed on hide, and RefreshRemainTime relies on task and resetTime,
 * which SetData sets.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GC2GS;
using System;
using GarvaFen;
using static SLGGame.HeroModule;
using transform_t = UnityEngine.Transform;
using SLGGame;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndGuildPubItem : _ATALBasicUISubWnd<GUIMonoGuildPubItem>
    {
        /// <summary>
        /// The task currently shown. SetData sets it, and every button handler and timer callback
        /// reads it.
        /// </summary>
        public PubTask task;
        /// <summary>
        /// Reward widget pool. Personal rewards take the first slots and guild rewards follow. The
        /// pool only grows, and surplus entries are hidden.
        /// </summary>
        List<GUIWndBackpackItem> itemList;
        /// <summary>
        /// The next daily reset moment. SetResetTime computes it and RefreshRemainTime reuses it on
        /// each tick.
        /// </summary>
        DateTime resetTime;

        public GUIWndGuildPubItem(GUIMonoGuildPubItem _wnd) : base(_wnd)
        {
            itemList = new List<GUIWndBackpackItem>();
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnComplete, OnClickComplete);
            ALUGUICommon.combineBtnClick(wnd.btnSpeedUp, OnClickSpeedUp);
            ALUGUICommon.combineBtnClick(wnd.btnCancel, OnClickCancel);
            ALUGUICommon.combineBtnClick(wnd.btnSelect, OnClickTaskItem);
        }

        protected override void _onShowWnd()
        {
            // Registered on show and removed in _onHideWnd, so a hidden row stops updating its
            // countdown.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_PUBTASK, OnTaskCompeleted);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_PUBTASK, OnTaskCompeleted);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        void OnClickComplete(UnityEngine.GameObject _go)
        {
        }

        void OnClickSpeedUp(UnityEngine.GameObject _go)
        {
            // Opens the shared speed-up window for this task, passing null for both remaining
            // arguments.
            QuickSkipUi.OpenPubTaskSpeedUpWin(task, null, null);
        }

        void OnClickCancel(UnityEngine.GameObject _go)
        {
            // The cancel request is sent only from the confirm callback, using the task id held at
            // that moment.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("PubTaskCancel"),
                () => { WCGGSClientListener.instance.sendMesByLog(GCWriter_022_003_PubTaskCancel.make_022_003_PubTaskCancel(task.taskSid)); }, null, true);
        }

        void OnClickTaskItem(UnityEngine.GameObject _go)
        {
            SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.OpenWnd(task);
        }

        public void SetData(PubTask _task)
        {
            // A null task leaves the previous content untouched.
            if (_task == null)
                return;

            task = _task;
            ALUGUICommon.setLabelTxt(wnd.txtTaskName, SLGLanguageSqlite.instance.GetLanguage(_task.taskRef.PubTaskName));
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(_task.taskRef.PubTaskTime));
            for (int i = 0; i < wnd.goStars.Count; i++)
            {
                // Star i is lit when its index is below the star count: with 3 stars and 5 icons,
                // icons 0 to 2 show.
                ALUGUICommon.setGameObjEnable(wnd.goStars[i], i < _task.taskRef.PubTaskStar);
            }
            // Undone shows only the duration, and any other status shows the slider. The progress
            // text, reset notice and cancel and speed-up buttons appear only while Processing. The
            // complete text and button appear only when Completed.
            ALUGUICommon.setGameObjEnable(wnd.goTime, _task.taskStatus == PubTaskStatusType.Undone);
            ALUGUICommon.setGameObjEnable(wnd.goSlider, _task.taskStatus != PubTaskStatusType.Undone);
            ALUGUICommon.setGameObjEnable(wnd.txtSliderProgress, _task.taskStatus == PubTaskStatusType.Processing);
            ALUGUICommon.setGameObjEnable(wnd.txtRefreshTime, _task.taskStatus == PubTaskStatusType.Processing);
            ALUGUICommon.setGameObjEnable(wnd.btnCancel, _task.taskStatus == PubTaskStatusType.Processing);
            ALUGUICommon.setGameObjEnable(wnd.btnSpeedUp, _task.taskStatus == PubTaskStatusType.Processing);
            ALUGUICommon.setGameObjEnable(wnd.txtComplete, _task.taskStatus == PubTaskStatusType.Completed);
            ALUGUICommon.setGameObjEnable(wnd.btnComplete, _task.taskStatus == PubTaskStatusType.Completed);
            if(_task.taskStatus == PubTaskStatusType.Processing)
            {
                TimerKey key = new TimerKey(TimerTypeEnum.PubTask, _task.taskSid);
                // Without a timer entry for this task id, an error is logged and the countdown and
                // slider keep their previous values.
                if (Singleton<UserInfoTimerMgr>.instance.timerEndTime.ContainsKey(key))
                {
                    int seconds = (int)TimeUtil.GetDeltaTimeInSeconds(Singleton<UserInfoTimerMgr>.instance.timerEndTime[key], TimeUtil.GetCurrentTimeByClient());
                    ALUGUICommon.setLabelTxt(wnd.txtSliderProgress, TimeUtil.ConvertSecondsToFormatStringHMS(seconds + 1));
                    // Fraction of the duration already elapsed: a 3600 second task with 900
                    // seconds left gives (3600 - 900) / 3600 = 0.75.
                    wnd.sliderProgress.value = (task.taskRef.PubTaskTime - seconds) / (float)task.taskRef.PubTaskTime;
                    SetResetTime(seconds);
                }
                else {
                    UnityEngine.Debug.LogError("计时器中不存在任务ID:" + task.taskSid);
                }
            }

            GUIWndBackpackItem item = null;
            for (int i = 0; i < _task.taskRef.PubTaskRewardLength; i++)
            {
                // A widget is created only when the pool is shorter than the current reward index;
                // existing widgets are rewritten in place.
                if (i >= itemList.Count)
                {
                    item = addItemWnd();
                    if (item == null)
                        continue;
                    itemList.Add(item);
                }
                item = itemList[i];
                var reward = _task.taskRef.PubTaskReward(i).Value;
                ItemInfo itemInfo = new ItemInfo(reward.ItemId, _task.taskRef.PubTaskReward(i).Value.ItemNum);
                item.SetItemData(itemInfo, false, true);
                item.showWnd();
            }

            // Guild rewards continue in the pool after the personal ones. With 2 personal and 3
            // guild rewards they use slots 2 to 4, reading guild entries 0 to 2.
            int index = _task.taskRef.PubTaskRewardLength;
            for (int i = index; i < index + _task.taskRef.PubTaskGuildRewardLength; i++)
            {
                if (i >= itemList.Count)
                {
                    item = addItemWnd();
                    if (item == null)
                        continue;
                    itemList.Add(item);
                }
                item = itemList[i];
                var guildReward = _task.taskRef.PubTaskGuildReward(i - index).Value;
                ItemInfo itemInfo = new ItemInfo(guildReward.ItemId, _task.taskRef.PubTaskGuildReward(i - index).Value.ItemNum);
                item.SetItemData(itemInfo, false, true);
                item.showWnd();
            }

            // Hides slots left over from a task that had more rewards.
            for (int i = index + _task.taskRef.PubTaskGuildRewardLength; i < itemList.Count; i++)
            {
                itemList[i].hideWnd();
            }
        }

        /// <summary>
        /// Works out the next daily reset and shows the time left until it, but only when the
        /// task's remaining time runs past that reset.
        /// </summary>
        void SetResetTime(int _remainTime)
        {
            DateTime time = TimeUtil.GetCurrentTimeByClient();
            // PublicResetTime is seconds since midnight, split into hours, minutes and seconds:
            // 19830 gives 5, 30 and 30.
            int hour = GeneralTable.Instance.PublicResetTime / 3600;
            int minute = GeneralTable.Instance.PublicResetTime % 3600 / 60;
            int second = GeneralTable.Instance.PublicResetTime % 3600 % 60;
            resetTime = new DateTime(time.Year, time.Month, time.Day, hour, minute, second);
             // If today's reset time has already passed, the next one is tomorrow at the same
             // clock time.
             if (time > resetTime)
                 resetTime = resetTime.AddDays(1);
            int refreshTime = (int)TimeUtil.GetDeltaTimeInSeconds(resetTime, time);
            // The notice is visible only when the task's remaining seconds exceed the seconds
            // until reset.
            ALUGUICommon.setGameObjEnable(wnd.txtRefreshTime, _remainTime > refreshTime);
            if (_remainTime > refreshTime)
            {
                ALUGUICommon.setLabelTxt(wnd.txtRefreshTime, string.Format(SLGLanguageSqlite.instance.GetLanguage("PubTaskDisappear"), TimeUtil.ConvertSecondsToFormatStringHMS(refreshTime)));
            }
        }

        /// <summary>
        /// Runs every second while the window is shown and recomputes the countdown and slider from
        /// the timer end time. It rewrites the reset notice text only while the remaining time
        /// still exceeds the time to resetTime. The notice's visibility stays as SetResetTime left
        /// it.
        /// </summary>
        void RefreshRemainTime(object _obj)
        {
            TimerKey key = new TimerKey(TimerTypeEnum.PubTask, task.taskSid);
            // Once the timer entry is gone, the display freezes at its last values.
            if (!Singleton<UserInfoTimerMgr>.instance.timerEndTime.ContainsKey(key))
                return;
            int seconds = (int)TimeUtil.GetDeltaTimeInSeconds(Singleton<UserInfoTimerMgr>.instance.timerEndTime[key], TimeUtil.GetCurrentTimeByClient());
            ALUGUICommon.setLabelTxt(wnd.txtSliderProgress, TimeUtil.ConvertSecondsToFormatStringHMS(seconds));
            wnd.sliderProgress.value = (task.taskRef.PubTaskTime - seconds) / (float)task.taskRef.PubTaskTime;

            int remainTime = (int)TimeUtil.GetDeltaTimeInSeconds(resetTime, TimeUtil.GetCurrentTimeByClient());
            if (seconds > remainTime)
            {
                ALUGUICommon.setLabelTxt(wnd.txtRefreshTime, string.Format(SLGLanguageSqlite.instance.GetLanguage("PubTaskDisappear"), TimeUtil.ConvertSecondsToFormatStringHMS(remainTime)));
            }
        }

        void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemTips(_item.getGameObj(), UGUISide.Top, _item.ItemData);
        }

        void OnTaskCompeleted(object _obj)
        {
            GC2GS_PubTask tmp = (GC2GS_PubTask)_obj;
            // Only an update for this row's task with state 2 stops the per-second ticks. They are
            // registered again the next time the window is shown.
            if (tmp.getTaskSid() == task.taskSid && tmp.getState() == 2)
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            }
        }

        private GUIWndBackpackItem addItemWnd()
        {
            // Clones the reward template and parents it under goParent. It then resets local
            // position and scale so the copy sits at the parent's origin at unit size. Clicking
            // the copy opens an item tooltip above it.
            GUIMonoBackpackItem wndObj = UnityEngine.GameObject.Instantiate<GUIMonoBackpackItem>(wnd.monoItemReward);
            GUIWndBackpackItem tmp_wnd = new GUIWndBackpackItem(wndObj);
            tmp_wnd.wnd.transform.SetParent(wnd.goParent.transform);
            tmp_wnd.wnd.transform.localPosition = UnityEngine.Vector3.zero;
            tmp_wnd.wnd.transform.localScale = UnityEngine.Vector3.one;
            tmp_wnd._m_dClickItemDelegate += OnClickItem;
            tmp_wnd.showWnd();
            return tmp_wnd;
        }
    }
}
