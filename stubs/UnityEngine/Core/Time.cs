// Stand-in for UnityEngine.Time: game time advances by EngineHost.frameTime per frame; realtimeSinceStartup is the wall clock.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The clock starts when this class is first used, so realtimeSinceStartup counts from
        /// then; Unity counts from application start.
        /// </summary>
        static readonly Stopwatch s_clock = Stopwatch.StartNew();

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float realtimeSinceStartup { get { return (float)s_clock.Elapsed.TotalSeconds; } }

        internal static void Advance(float frameTime)
        {
            frameCount++;
            unscaledDeltaTime = frameTime;
            unscaledTime += frameTime;
            deltaTime = frameTime * timeScale;
            time += deltaTime;
        }
        internal static void ResetClock()
        {
            frameCount = 0;
            timeScale = 1f;
        }
    }
}
