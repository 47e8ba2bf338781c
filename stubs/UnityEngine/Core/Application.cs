// Stand-in for UnityEngine.Application: the app's folders are folders on this machine, under ENGINE_DATA_ROOT
// (an environment variable) or else the "EngineData" folder beside the running program.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7, Danish = 8, Dutch = 9,
        English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15, Greek = 16, Hebrew = 17, Icelandic = 19, Indonesian = 20,
        Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30,
        SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37, Ukrainian = 38, Vietnamese = 39,
        ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42, Hungarian = 18
    }
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        /// <summary>Raised for every message written through Debug.</summary>
        public static event LogCallback logMessageReceived;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        static string Root
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("ENGINE_DATA_ROOT");
                return string.IsNullOrEmpty(env) ? Path.Combine(AppContext.BaseDirectory, "EngineData") : env;
            }
        }
        static string Folder(params string[] parts)
        {
            string path = Path.Combine(Root, Path.Combine(parts)).Replace('\\', '/');
            Directory.CreateDirectory(path);
            return path;
        }

        public static string dataPath { get { return Folder("Data"); } }
        public static string streamingAssetsPath { get { return Folder("Data", "StreamingAssets"); } }
        public static string persistentDataPath { get { return Folder("Persistent"); } }
        public static string temporaryCachePath { get { return Folder("Cache"); } }

        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsEditor;
                if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXEditor;
                return RuntimePlatform.LinuxEditor;
            }
        }
        public static bool isEditor { get { return true; } }
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// English unless a caller sets it, whereas Unity reports the operating system's language
        /// and does not let it be set.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        /// <summary>This machine's network; a test may set it to NotReachable.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void Quit()
        {
            // Passed on even though isEditor is always true here, whereas Unity ignores
            // Application.Quit in the editor.
            EngineHost.Quit();
        }

    }
}
