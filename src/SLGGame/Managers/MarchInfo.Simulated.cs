/*
 * Creates client-only marches for the tutorial and world maps. ShowMarch fills a MarchInfo with a
 * fresh negative uid, the simulate speed and the start and end cells. It then takes a path object
 * from MarchingPathCacheMgr and starts it in tutorial or world mode. Last, it schedules a task on
 * ALMonoTaskMgr that returns the path to the cache once the march has had time to finish.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 不经服务器的模拟行军（引导地图上的攻城与自己的行军、世界地图上的试验行军）：
    /// 从格子 _from 出征走到格子 _to，走完后路线收回。
    /// </summary>
    public partial class MarchInfo
    {
        /// <summary>模拟行军的速度（每秒的格子数）：引导按它算出返回行军的时间</summary>
        public const float SimulateSpeed = 0.35f;

        /// <summary>模拟行军的 uid 从 -1 往下数：不是任何玩家，也不为 0（uid 为 0 的行军不走）</summary>
        private static long _g_simulateUid = 0;

        /// <summary>
        /// 显示一支从 _from 走到 _to 的模拟行军并返回它的路线（没有路线预制体时为 null）。
        /// _isTutorialMap 为真时在引导地图上（按引导地图的坐标，_isGuild 为盟友的路线，否则为自己的），
        /// 为假时在世界地图上（自己的路线）。
        /// </summary>
        public static MarchingPathMono ShowMarch(Vector2 _from, Vector2 _to, bool _isTutorialMap, bool _isGuild)
        {
            MarchInfo _t_info = new MarchInfo();
            // The pre-decrement makes the first uid -1, then -2 and so on. The static counter is
            // never reset, so each simulated path in a run has its own uid as its cache key.
            _t_info.uid = --_g_simulateUid;
            _t_info.stageType = (int)MarchingStatus.Marching;
            _t_info.marchType = (int)MarchTypeEnum.OtherCastles;
            _t_info.cityX = _from.x;
            _t_info.cityY = _from.y;
            _t_info.targetX = _to.x;
            _t_info.targetY = _to.y;
            _t_info.stageStartX = _from.x;
            _t_info.stageStartY = _from.y;
            _t_info.stageSpeed = SimulateSpeed;
            _t_info.isSimulate = true;

            GameObject _t_go = MarchingPathCacheMgr.instance.createItem(_t_info.uid, _t_info.teamId);
            if (null == _t_go)
                return null;
            MarchingPathMono _t_path = _t_go.GetComponent<MarchingPathMono>();
            if (_isTutorialMap)
                _t_path.InitSimulateInfo(_t_info, _isGuild);
            else
                _t_path.SimulateMarch(_t_info);

            // 路线按整秒走完（与路线里算的时间一样向上取整），之后收回
            float _t_time = Mathf.CeilToInt((_to - _from).magnitude / SimulateSpeed);
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
            {
                // The object goes back under the same uid and teamId it was created with; teamId
                // is still 0, since it is never set here.
                MarchingPathCacheMgr.instance.pushBack2DCacheItem(_t_go, _t_info.uid, _t_info.teamId);
            }), _t_time);
            return _t_path;
        }
    }
}
