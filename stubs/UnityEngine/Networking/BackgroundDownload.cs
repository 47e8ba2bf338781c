// Stand-in for Unity's background download package (Unity.Networking): the base of src/Unity/Networking/BackgroundDownloadEditor.cs,
// which does the download over UnityWebRequest; Start creates that desktop implementation from the game's assembly.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Unity.Networking
{
    public enum BackgroundDownloadStatus { Downloading = 0, Done = 1, Failed = 2 }
    public enum BackgroundDownloadPolicy { Default = 0, UnrestrictedOnly = 1, AllowMetered = 2, AlwaysAllow = 3 }

    public struct BackgroundDownloadConfig
    {
        public Uri url;
        /// <summary>Where the file goes, under Application.persistentDataPath.</summary>
        public string filePath;
        public string destPath;
        /// <summary>The path the download was asked for by (the game's own addition).</summary>
        public string oriPath;
        public BackgroundDownloadPolicy policy;
        public int requestTimeout;
    }

    public abstract class BackgroundDownload : CustomYieldInstruction, IDisposable
    {
        static readonly List<BackgroundDownload> s_downloads = new List<BackgroundDownload>();

        protected BackgroundDownloadStatus _status = BackgroundDownloadStatus.Downloading;
        protected string _error;

        protected BackgroundDownload(BackgroundDownloadConfig config) { this.config = config; }

        public BackgroundDownloadConfig config { get; private set; }
        public BackgroundDownloadStatus status { get { return _status; } }
        public string error { get { return _error; } }
        public float progress { get { return GetProgress(); } }
        protected virtual float GetProgress() { return 0f; }

        /// <summary>Starts a download with the desktop implementation (BackgroundDownloadEditor in the game's assembly).</summary>
        public static BackgroundDownload Start(BackgroundDownloadConfig config)
        {
            Type impl = Type.GetType("Unity.Networking.BackgroundDownloadEditor, Assembly-CSharp", true);
            var download = (BackgroundDownload)Activator.CreateInstance(impl, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { config }, null);
            s_downloads.Add(download);
            return download;
        }

        public virtual void Dispose() { s_downloads.Remove(this); }
    }
}
