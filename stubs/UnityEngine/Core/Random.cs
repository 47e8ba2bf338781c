// Stand-in for UnityEngine.Random: the engine's random numbers (int Range excludes its maximum, float Range includes it).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_random = new System.Random();

        public static float value { get { return (float)s_random.NextDouble(); } }
        public static int Range(int min, int max) { return max <= min ? min : s_random.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)s_random.NextDouble() * (max - min); }
    }
}
