/*
 * Holds one march's data, either copied field by field from a server GC2GS_MyWorldMarchInfo or
 * filled in directly for simulated marches. GetNeetTime derives the length of the current stage
 * from it. Positions are map cells, speed is cells per second, and stageStartTm is a server
 * timestamp.
 */
using GC2GS;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 地图上的一支行军（自己的、盟友的、敌人的，或引导与试验用的模拟行军）：坐标为世界地图的格子坐标，
    /// 阶段开始时间为服务器时间戳（秒），速度为每秒的格子数。
    /// </summary>
    public partial class MarchInfo
    {
        public long uid;
        public long guildID;
        public int teamId;
        /// <summary>行军阶段（MarchingStatus）</summary>
        public int stageType;
        /// <summary>行军类型（MarchTypeEnum）</summary>
        public int marchType;
        /// <summary>战斗结果（MarchFightResultEnum）</summary>
        public int fightResult;
        /// <summary>已加速次数</summary>
        public int acceleCount;
        public float cityX, cityY;
        public float targetX, targetY;
        public float stageStartX, stageStartY;
        public long stageStartTm;
        public float stageSpeed;
        /// <summary>模拟的行军（不是服务器的）</summary>
        public bool isSimulate;

        public MarchInfo()
        {
        }

        public MarchInfo(GC2GS_MyWorldMarchInfo _info)
        {
            uid = _info.getUid();
            guildID = _info.getGuildId();
            teamId = _info.getTeamId();
            stageType = _info.getStageType();
            marchType = _info.getMarchType();
            fightResult = _info.getFightResult();
            acceleCount = _info.getAcceleCount();
            cityX = _info.getCityX();
            cityY = _info.getCityY();
            targetX = _info.getTargetX();
            targetY = _info.getTargetY();
            stageStartX = _info.getStageStartX();
            stageStartY = _info.getStageStartY();
            stageStartTm = _info.getStageStartTm();
            // 服务器的速度放大了 1000 倍
            stageSpeed = _info.getStageSpeed() / 1000f;
        }

        /// <summary>
        /// 本阶段需要的秒数：出征时从阶段起点到目标，返回时从阶段起点到主城
        /// </summary>
        public int GetNeetTime()
        {
            // A zero or negative speed returns 0 instead of dividing by zero.
            if (stageSpeed <= 0f)
                return 0;
            Vector2 _t_start = new Vector2(stageStartX, stageStartY);
            // Only BackCity measures to the home city; every other stage measures to the target.
            Vector2 _t_end = stageType == (int)MarchingStatus.BackCity ? new Vector2(cityX, cityY) : new Vector2(targetX, targetY);
            // For example, a start of (0,0) and an end of (3,4) at speed 0.5 give 5 / 0.5 = 10
            // seconds; the same 5 cells at 0.35 give 14.29, rounded up to 15.
            return Mathf.CeilToInt((_t_end - _t_start).magnitude / stageSpeed);
        }
    }
}
