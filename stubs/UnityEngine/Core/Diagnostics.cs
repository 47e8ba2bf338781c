// Stand-in for UnityEngine.Profiling and UnityEngine.Assertions: the profiler records nothing; assertions check and log as Unity's do.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static void BeginSample(string name) { }
        public static void EndSample() { }
        /// <summary>
        /// Both calls here give the .NET managed heap size from the garbage collector; Unity's
        /// GetTotalAllocatedMemoryLong counts memory held by the engine's own native allocators, so
        /// in Unity the two figures differ.
        /// </summary>
        public static long GetTotalAllocatedMemoryLong() { return System.GC.GetTotalMemory(false); }
        public static long GetMonoUsedSizeLong() { return System.GC.GetTotalMemory(false); }
    }
}

namespace UnityEngine.Assertions
{
    /// <summary>A failed assertion logs an assert message (Application.logMessageReceived hears it) and the code goes on.</summary>
    public static class Assert
    {
        static void Fail(string what, string message)
        {
            Debug.Write(LogType.Assert, "Assertion failed. " + what + (message != null ? "\n" + message : ""), System.Environment.StackTrace);
        }
        public static void IsTrue(bool condition) { IsTrue(condition, null); }
        public static void IsTrue(bool condition, string message) { if (!condition) Fail("Value was False", message); }
        public static void IsFalse(bool condition) { IsFalse(condition, null); }
        public static void IsFalse(bool condition, string message) { if (condition) Fail("Value was True", message); }
        public static void IsNotNull(object value) { IsNotNull(value, null); }
        public static void IsNotNull(object value, string message) { if (value == null || (value is Object o && !o)) Fail("Value was Null", message); }
        public static void IsNull(object value) { IsNull(value, null); }
        public static void IsNull(object value, string message) { if (!(value == null || (value is Object o && !o))) Fail("Value was not Null", message); }
        public static void AreEqual<T>(T expected, T actual) { AreEqual(expected, actual, null); }
        public static void AreEqual<T>(T expected, T actual, string message)
        {
            if (!System.Collections.Generic.EqualityComparer<T>.Default.Equals(expected, actual)) Fail("Values are not equal.\nExpected: " + expected + " == " + actual, message);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile { }
    public interface IAchievement { }
    public interface IAchievementDescription { }
    public interface IScore { }
}
