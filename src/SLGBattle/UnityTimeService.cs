/*
 * Battle time service with a settable time scale that starts at 1, a fixed step taken from
 * TimeSystem.DefaultDeltaTime, and the real seconds elapsed since this service was constructed.
 */
using System;
using Entitas;

namespace SLGBattle
{
    /// <summary>
    /// Unity 战场的时间服务
    /// </summary>
    public sealed class UnityTimeService : IBattleTimeService
    {
        private int _m_startTickcount;

        private TrueSync.FP _m_TimeScale;

        public UnityTimeService()
        {
            _m_TimeScale = 1;
            
            // The tick count at construction is the zero point for realTimeSinceStartup.
            this._m_startTickcount = Environment.TickCount;
        }

        /// <summary>
        /// 获取缩放后的时间
        /// </summary>
        public TrueSync.FP timeScale
        {
            get { return _m_TimeScale; }
            set { _m_TimeScale = value; }
        }

        public TrueSync.FP deltaTime
        {
            // Returns the fixed step as is; timeScale is not applied to it.
            get { return TimeSystem.DefaultDeltaTime; }
        }

        public TrueSync.FP realTimeSinceStartup
        {
            get
            {
                // TickCount wraps around, but the int subtraction still gives the right difference
                // for spans under about 24.8 days. For example, 1500 ms yields 1.5.
                var delta = Environment.TickCount - this._m_startTickcount;
               
                return (TrueSync.FP)(delta / 1000f);
            }
        }
    }
}
