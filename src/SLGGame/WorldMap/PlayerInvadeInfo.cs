/*
 * Holds one incoming threat of either kind. invadeType tells which fields hold data, because each
 * SetData overload writes only its own set and leaves the others untouched. For a march,
 * GetCurLength adds the distance covered before the current stage to the progress made during it,
 * capped at the full route, so a caller can place the march along its path. For spying, the
 * remaining and elapsed seconds are read against the client clock and never drop below zero.
 */
using System;
using GC2GS;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 来袭的一项：向我行军的敌方队伍（Invade：从 startPoint 出发，本阶段从 stagePoint 起以 stageSpeed 走向 endPoint），
    /// 或正在侦查我的玩家（SpiedOn：进度 completedProgress / totalProgress，到 targetTime 结束）。
    /// </summary>
    public class PlayerInvadeInfo : PlayerBaseInfo
    {
        public InvadeType invadeType;
        public int teamId;
        /// <summary>出发的格子</summary>
        public Vector2 startPoint;
        /// <summary>目标格子</summary>
        public Vector2 endPoint;
        /// <summary>本阶段开始的格子</summary>
        public Vector2 stagePoint;
        /// <summary>本阶段的速度（服务器的值，每秒格子数的 1000 倍）</summary>
        public float stageSpeed;
        /// <summary>本阶段开始的时间（服务器时间戳，秒）</summary>
        public long stageStartTm;

        /// <summary>侦查已完成的进度与总进度</summary>
        public long completedProgress;
        public long totalProgress;
        /// <summary>收到侦查信息的时间与侦查结束的时间（客户端时间）</summary>
        public DateTime clientTime;
        public DateTime targetTime;

        /// <summary>
        /// 向我行军的队伍（行军列表里的一项）；等级取自地图上它的主城
        /// </summary>
        public void SetData(GC2GS_MyWorldMarchInfo _info)
        {
            invadeType = InvadeType.Invade;
            uid = _info.getUid();
            name = _info.getName();
            icon = _info.getIcon();
            guildId = _info.getGuildId();
            guildCode = _info.getGuildCode();
            teamId = _info.getTeamId();
            startPoint = new Vector2(_info.getCityX(), _info.getCityY());
            endPoint = new Vector2(_info.getTargetX(), _info.getTargetY());
            stagePoint = new Vector2(_info.getStageStartX(), _info.getStageStartY());
            stageSpeed = _info.getStageSpeed();
            stageStartTm = _info.getStageStartTm();
            GC2GS_WorldCityUserInfo _t_user;
            // Level is looked up by the start cell in the map's user dictionary. When that city is
            // not loaded, level keeps whatever value it already had.
            if (WorldMapResource.instance.UserDic.TryGetValue(startPoint, out _t_user))
                level = _t_user.getCastleLevel();
        }

        /// <summary>
        /// 正在侦查我的玩家
        /// </summary>
        public void SetData(SpiedOnInfo _info)
        {
            invadeType = InvadeType.SpiedOn;
            uid = _info.uid;
            name = _info.name;
            level = _info.level;
            icon = _info.icon;
            guildCode = _info.guildCode;
            endPoint = _info.targetVec;
            completedProgress = _info.completedValue;
            totalProgress = _info.totalValue;
            clientTime = _info.clientTime;
            targetTime = _info.targetTime;
        }

        /// <summary>
        /// 本阶段已走的秒数（按服务器时间）
        /// </summary>
        public float GetPastTime()
        {
            // GetCurLength clamps a negative result to zero.
            return (float)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(stageStartTm));
        }

        /// <summary>
        /// 全程的格子距离
        /// </summary>
        public double GetTotalLength()
        {
            return (endPoint - startPoint).magnitude;
        }

        /// <summary>
        /// 已走的格子距离（本阶段起点之前的加上本阶段走的，不超过全程）
        /// </summary>
        public double GetCurLength()
        {
            // Example: start (0,0) and stage point (3,4) give 5 cells already walked. stageSpeed
            // 2000 over 10 seconds adds 20 for a sum of 25, which is capped to 10 when the end is
            // (6,8).
            double _t_len = (stagePoint - startPoint).magnitude + Mathf.Max(0f, GetPastTime()) * stageSpeed / 1000f;
            return Math.Min(_t_len, GetTotalLength());
        }

        /// <summary>
        /// 侦查剩余的秒数
        /// </summary>
        public int GetRemainTime()
        {
            // After targetTime this gives 0 rather than a negative count.
            return Mathf.Max(0, (int)TimeUtil.GetDeltaTimeInSeconds(targetTime, TimeUtil.GetCurrentTimeByClient()));
        }

        /// <summary>
        /// 收到侦查信息后过了的秒数
        /// </summary>
        public int GetPastClientTime()
        {
            return Mathf.Max(0, (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), clientTime));
        }
    }
}
