/*
 * Client-side records of one outgoing and one incoming scouting operation, each filled from a
 * server message by SetData. SpyOnInfo turns the stage end time into a local DateTime and keeps
 * the remaining seconds at load time. Its progress blends the server's completed share with
 * elapsed local time. SpiedOnInfo anchors its end time to the client clock at load time.
 */
using System;
using GC2GS.p031_SpyOp;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    public class SpyOnInfo
    {
        public long id;
        public long totalValue;
        public long completedValue;
        public long stageStartTime;
        public long stageEndTime;
        public Vector2 targetVec;
        public DateTime remainTime;
        public int remainTotalTime;
        /// <summary>
        /// Speed-ups already used on this operation; OnClickSpeedUp compares it with the VIP limit.
        /// </summary>
        public int acceleCount;
        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetData(SpyInfo _info)
        {
            this.id = _info.getId();
            this.totalValue = _info.getTotalValue();
            this.completedValue = _info.getCompletedValue();
            this.stageStartTime = _info.getStageStartTime();
            this.stageEndTime = _info.getStageEndTime();
            this.targetVec = new Vector2(_info.getX(), _info.getY());
            this.remainTime = TimeUtil.GetDataTime((int)this.stageEndTime);
            // Snapshot of the remaining seconds when the data arrives; GetProgress uses it as the
            // length of the current stage.
            this.remainTotalTime = GetRemainTime();
            this.acceleCount = _info.getSpeedUpTimes();
        }
        /// <summary>
        /// 设置剩余时间
        /// </summary>
        public void SetRemainTime(int _time)
        {
            // Replaces the end time with now plus the given seconds; remainTotalTime is left
            // unchanged.
            var now = TimeUtil.GetCurrentTimeByClient();
            var end = now.AddSeconds(_time);
            this.remainTime = end;
        }

        public int GetRemainTime()
        {
            var now = TimeUtil.GetCurrentTimeByClient();
            // Clamped to 0 once the end time has passed.
            var deltaTime = this.remainTime > now ? (int)TimeUtil.GetDeltaTimeInSeconds(this.remainTime, now) : 0;
            return deltaTime;
        }
        /// <summary>
        /// 获取进度
        /// </summary>
        public float GetProgress()
        {
            // Adds to the completed share the time-elapsed part of what remains: with 40 of 100
            // done, 60 seconds loaded and 30 left, 0.4 + 0.5 × 0.6 = 0.7.
            var fl1 = this.completedValue * 1.0f / this.totalValue;
            return fl1 + (1 - this.GetRemainTime() * 1.0f / remainTotalTime) * (1 - fl1);
        }
    }

    public class SpiedOnInfo
    {
        public long id;
        public long remainingTime;
        public long totalValue;
        public long completedValue;
        public Vector2 targetVec;
        public DateTime clientTime;
        public DateTime targetTime;
        public long uid;
        public string name;
        public int level;
        public int icon;
        public string guildCode;

        public void SetData(SpiedInfo _info)
        {
            this.id = _info.getId();
            this.remainingTime = _info.getRemainingTime();
            this.targetVec = new Vector2(_info.getX(), _info.getY());
            this.clientTime = TimeUtil.GetCurrentTimeByClient();
            // The end time is fixed against the client clock when the data arrives, while
            // remainingTime keeps the server's seconds as received.
            this.targetTime = clientTime.AddSeconds(remainingTime);

            this.uid = _info.getSpyUid();
            this.name = _info.getSpyName();
            this.level = _info.getLevel();
            this.icon = _info.getSpyIcon();
            this.guildCode = _info.getSpyGuildCode();
            this.totalValue = _info.getTotalValue();
            this.completedValue = _info.getCompletedValue();
        }
    }
}
