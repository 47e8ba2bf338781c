// Stand-in for UnityEngine.Debug: the engine's log, written to the console and raised through Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// This stub always gives true; Unity gives true in the Editor and in development builds,
        /// and false in a release player build.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }
        public static Logger unityLogger { get; } = new Logger();

        internal static void Write(LogType type, string message, string stackTrace, string shown = null)
        {
            if (type == LogType.Log) Console.WriteLine(message);
            else if (type == LogType.Warning) Console.WriteLine("Warning: " + message);
            else Console.Error.WriteLine("Error: " + (shown ?? message));
            Application.RaiseLog(message, stackTrace ?? "", type);
        }

        public static void Log(object message) { Write(LogType.Log, message?.ToString() ?? "Null", null); }
        /// <summary>
        /// The context object is ignored here; Unity uses it to link the log entry to that object
        /// in the Editor.
        /// </summary>
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message?.ToString() ?? "Null", null); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Write(LogType.Error, message?.ToString() ?? "Null", Environment.StackTrace); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace, exception.ToString()); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
    }

    public class Logger
    {
        public void LogError(string tag, object message) { Debug.Write(LogType.Error, tag + ": " + message, Environment.StackTrace); }
    }
}
