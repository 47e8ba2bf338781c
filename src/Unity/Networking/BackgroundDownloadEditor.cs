/*
 * Downloads a URL with UnityWebRequest into a file under Application.persistentDataPath. The
 * constructor prepares the destination, starts the request right away and subscribes
 * DownloadComplete. DownloadComplete sets the inherited status and error fields, then reports the
 * result to BackgroundDownloadMgr. keepWaiting stays true only while the status is Downloading.
 * LoadDownloads and SaveDownloads keep no records: loading returns an empty dictionary and saving
 * does nothing.
 */
using UnityEngine;
using UnityEngine.Networking;
using System.IO;

namespace Unity.Networking
{
    internal class BackgroundDownloadEditor : BackgroundDownload
    {
        private UnityWebRequest mWebRequest;
        private UnityWebRequestAsyncOperation mAsyncOp;
        string mDestPath;
        public BackgroundDownloadEditor(BackgroundDownloadConfig config)
            : base(config)
        {
            string path;
            path = Path.Combine(UnityEngine.Application.persistentDataPath, config.destPath);

            // A file already at the target is deleted; if there is none, its folder is created
            // when missing, because DownloadHandlerFile writes straight to this path.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            else
            {
                string file_dir = Path.GetDirectoryName(path);
                if (!Directory.Exists(file_dir)) Directory.CreateDirectory(file_dir);
            }


            mWebRequest = UnityWebRequest.Get(config.url.AbsoluteUri);
            // With this flag set, disposing the request also disposes the file handler.
            mWebRequest.disposeDownloadHandlerOnDispose = true;
            mWebRequest.chunkedTransfer = true;


            path = Path.Combine(UnityEngine.Application.persistentDataPath, config.destPath);
            mDestPath = path;
            mWebRequest.downloadHandler = new DownloadHandlerFile(path);
#pragma warning restore 612, 618

            mAsyncOp = mWebRequest.SendWebRequest();
            mAsyncOp.completed += DownloadComplete;
        }

        void DownloadComplete(AsyncOperation _asyncOp)
        {
            var unityWebRequestAsyncOperation = _asyncOp as UnityWebRequestAsyncOperation;

            // An HTTP error status and a network failure both count as Failed, and the request's
            // error text is kept in _error.
            if (mWebRequest.isHttpError || mWebRequest.isNetworkError)
            {
                _error = mWebRequest.error;
                _status = BackgroundDownloadStatus.Failed;
            }
            else
            {
                Debug.Log(Time.frameCount.ToString() + "  " + mDestPath);
                _status = BackgroundDownloadStatus.Done;
            }
            // The manager receives a success flag together with the config's original and
            // destination paths, on both the success and the failure branch.
            SLGGame.BackgroundDownloadMgr.Instance.DownloadCallback(_status == BackgroundDownloadStatus.Done, config.oriPath, config.destPath);
        }

        public override bool keepWaiting
        {
            get
            {
                return _status == BackgroundDownloadStatus.Downloading;
            }
        }

        protected override float GetProgress()
        {
            return mWebRequest.downloadProgress;
        }

        internal static System.Collections.Generic.Dictionary<string, BackgroundDownload> LoadDownloads()
        {
            return new System.Collections.Generic.Dictionary<string, BackgroundDownload>();
        }
        internal static void SaveDownloads(System.Collections.Generic.Dictionary<string, BackgroundDownload> downloads)
        {
            return;
        }
    }
}
