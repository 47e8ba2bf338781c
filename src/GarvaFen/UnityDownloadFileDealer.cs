/*
 * An older dealer, marked obsolete, that downloads one URL straight into its local file with
 * DownloadHandlerFile. It deletes any existing file first, so nothing is resumed. StartDownload
 * runs one attempt, and on completion _onLoadDone retries at once while the retry count lasts and
 * error text is present. After that it hands the result to the delegate or to DelegateDone, which
 * reports to the manager, classifies the error and disposes the request. StopDownload and
 * InternetReachChange mark the outcome as a reachability change, which makes _onLoadDone skip both
 * retries and the delegate.
 */
using System;
using UnityEngine;
using System.Diagnostics;
using System.Collections;
using UnityEngine.Networking;
using System.IO;

namespace GarvaFen
{

    [Obsolete("用CLDownloadDealer代替")]
    public class UnityDownloadFileDealer : _IALCoroutineDealer, IDownloadDealer
    {



        /// <summary>
        /// description
        /// </summary>
        /// <param name="_mgr"></param>
        /// <param name="_url"></param>
        /// <param name="_localFilePath"></param>
        /// <param name="_fileSize"></param>
        /// <param name="_delegate"></param>
        protected internal UnityDownloadFileDealer(UnityDownloadFileMgr _mgr, string _url, string _localFilePath, long _fileSize, _UnityDownloadFileDelegate _delegate)
        {
            _m_dmDownloadMgr  = _mgr;
            _m_LocalFilePath  = _localFilePath;
            _m_sURL           = _url;
            _m_lFileSize      = _fileSize;
            // The real retry count is set by StartDownload; until then no retry is possible.
            _m_iCanRetryCount = 0;
            _m_wwwObj         = null;

            _m_dDelegate = _delegate;
            _m_fDownloadProcess = 0.0f;

            if (_m_dDelegate != null) { 
                _m_dDelegate._setDownloadDealer(this);
            }

            
        }

        #region 下载时发生的错误
        public string Error
        {
            get
            {
                return _m_error;
            }
        }

        public DownloadErrorType ErrorType
        {
            get
            {
                return _m_downloadErrorType;
            }
        }

        private UnityDownloadFileMgr _m_dmDownloadMgr;
        private string _m_sURL;
        private int _m_iCanRetryCount;
        private long _m_lFileSize;

        private UnityWebRequest _m_wwwObj;

        private _UnityDownloadFileDelegate _m_dDelegate;
        #endregion

        #region 下载进度
        private float      _m_fDownloadProcess;
        public UnityDownloadFileMgr downloadMgr
        {
            get
            {
                return _m_dmDownloadMgr;
            }
        }

        public float downloadProcess
        {
            get
            {
                return _m_fDownloadProcess;
            }
        }

        public long FileSize {
            get {
                return _m_lFileSize;
            }
        }

        private bool isDone;
        private ulong realityDownloadSize;


        /// <summary>
        /// After completion this returns the count captured in the callback, because DelegateDone
        /// later disposes the request and clears the field. Before that it returns the live count,
        /// and 0 when no request exists.
        /// </summary>
        public long DownloadedBytes {
            get {

                if (isDone) {
                    return (long) realityDownloadSize;
                } else if (_m_wwwObj != null) {
                    return (long)_m_wwwObj.downloadedBytes;
                }
                return 0;
            }
        }
        #endregion

        private string _m_LocalFilePath;
        private string _m_error;
        private DownloadErrorType _m_downloadErrorType;


        /// <summary>
        /// description
        /// </summary>
        /// <param name="_retryCount"></param>
        public void StartDownload(int _retryCount)
        {
            this._m_iCanRetryCount = _retryCount;
            DoDownload(); //这个只会被调用一次
        }

        private void DoDownload()
        {
            isDone = false;
            //each dowload restart must clear the last time's error
            this._m_error = string.Empty;
            this._m_downloadErrorType = DownloadErrorType.none;

            UnityWebRequestAsyncOperation handler = null;
            this._m_wwwObj = null;
            try {




                
                _m_wwwObj = UnityWebRequest.Get(_m_sURL);

                _m_wwwObj.chunkedTransfer = true;
                _m_wwwObj.disposeDownloadHandlerOnDispose = true; //封装连接释放外部资源
                _m_wwwObj.redirectLimit = 1; //转向发送Get的次数

                // There is no per-frame stall check here, since CheckState is empty, so this 10
                // second request timeout is the only time limit.
                _m_wwwObj.timeout = 10; //下载超时 10s

                string dir = Path.GetDirectoryName(this._m_LocalFilePath);
                //创建下载的本地目录 如果之前没有创建的话, UnityWebRequest不会创建这些目录的 为了保证
                //数据一致性, Unity会删掉全部文件 如果你用FileStream的话 ,会创建一个空文件(与同名目录不兼容,不能同时创建同名dir 和file,
                //最致命的是, FileStream会创建一个同名空文件, 一旦你不释放FileStream 下次下载就无法Mkdir一个镜像目录)
                // res/xman/ui/head_res/icon_head_0.mat

                if (!Directory.Exists(dir)) {
                    Directory.CreateDirectory(dir);
                    // Spins until the directory is visible before the handler creates the file
                    // inside it.
                    while (!Directory.Exists(dir)) { //确保创建了

                    }
                }
                //保证向一个空文件中写入 防止数据覆盖不正确
                if (File.Exists(this._m_LocalFilePath)) {
                    // Deleting first makes every attempt, including retries, write a fresh file
                    // from byte 0.
                    File.Delete(this._m_LocalFilePath);
                    while(File.Exists(this._m_LocalFilePath)) {
                        
                    }
                }
                
               

                //只有UnityWebRequest是独立于mainThread的下载方式
                //但是当halfThread去完成回调(比如subThread下载完成后完成回调)的时候 无法执行Destroy_UnityObject()
                DownloadHandlerFile _downloadhandler = new DownloadHandlerFile(this._m_LocalFilePath);

                _m_wwwObj.downloadHandler = _downloadhandler;
                handler = _m_wwwObj.SendWebRequest();
                handler.completed += DownloadCompleted;
                
            } catch (Exception e) {
                UnityEngine.Debug.LogErrorFormat("下载错误: {0}", e.Message);
                if (_m_wwwObj != null)
                {
                    _m_wwwObj.Dispose();
                    _m_wwwObj = null;
                }
                // A failure to start also goes through _onLoadDone, so it uses the same retry
                // count as a failed download.
                _onLoadDone(e.Message);
            }
        }

        private void DownloadCompleted(UnityEngine.AsyncOperation _asyncOp) {
            
            // A callback without a finished request becomes an error string, which _onLoadDone
            // treats like any request error.
            if (_m_wwwObj == null || !_m_wwwObj.isDone) {
                string exception = "下载出现异常情况：下载回调执行，但是webRequest 等于null 或者 webRequest.isDone = false";
                UnityEngine.Debug.LogError(exception);

                _onLoadDone(exception);
            } else {
                isDone = _m_wwwObj.isDone;
                // The size is captured now because DelegateDone disposes the request and clears
                // the field.
                realityDownloadSize = _m_wwwObj.downloadedBytes;

                string error = _m_wwwObj.error;

                _onLoadDone(error);
            }
            

            
            
        }

        
        /// <summary>
        /// description
        /// </summary>
        /// <returns></returns>
        public IEnumerator dealCoroutine()
        {
            // Yields nothing; all progress is driven by the request's completion callback.
            yield break;
        }

        
        /// <summary>
        /// descirption 重试下载
        /// </summary>
        public void Retry()
        {

            // Without a manager no retry starts and nothing further is reported.
            if (_m_dmDownloadMgr == null)
                return;
            DoDownload();
        }

        /// <summary>
        /// description
        /// </summary>
        /// <param name="_error"></param>
        protected void _onLoadDone(string _error)
        {
            _m_error = _error;
            // A reachability change replaces the error text and goes straight to DelegateDone,
            // with no retry and no delegate call.
            if (this._m_downloadErrorType == DownloadErrorType.reachability_change) {
                //如果是网络状态发生变化造成的下载失败, 则给出消息
                _m_error = "internet charged from local area to carrier";
                this.DelegateDone();
                return; //切网络流量的时候有可能回调函数自动web request继续下载而不会走你的
            }

            if (!string.IsNullOrEmpty(_m_error) )
            {
                // For example, StartDownload(2) allows two retries: the count goes 2, 1, 0, giving
                // three attempts in total.
                if (_m_iCanRetryCount > 0)
                {
                    //还可以重试的话
                    UnityEngine.Debug.LogErrorFormat(" {0} 下载出现错误！错误信息:{1} 开始重试下载 {2}", _m_sURL, _m_error, _m_iCanRetryCount);
                    _m_iCanRetryCount--;
                    Retry();
                    return;
                }
                UnityEngine.Debug.LogErrorFormat(" {0} 下载出现错误！错误信息:{1} ", _m_sURL, _m_error);
            }


            if (_m_dDelegate != null)
            {
                _m_dDelegate._onWWWLoaded(_m_LocalFilePath, _m_error);
            }
            else
            {
                DelegateDone();
            }
        }

        /// <summary>
        /// description 如果下载完成,或者超时,或者下载出问题 调用此函数
        /// </summary>
        public void DelegateDone()
        {
            //主线程处理是否需要断点续传
            try {
                bool isNetworkError = false;
                bool isHttpError = false;
                if (_m_wwwObj != null) {
                    isNetworkError = _m_wwwObj.isNetworkError;
                    isHttpError = _m_wwwObj.isHttpError;
                    if (!_m_wwwObj.isDone) {
                        UnityEngine.Debug.LogError("_onDelegateDone 被调用，但是下载对象没有完成！");
                    }
                }
                _m_dmDownloadMgr.DealerDone(this);
                // Here an unreachable device also counts as disconnect, even when the request
                // itself reported no network error.
                if (isNetworkError || _AALMonoMain.internetReachability == NetworkReachability.NotReachable) {
                    _m_downloadErrorType = DownloadErrorType.disconnect;
                } else if (isHttpError) {
                    _m_downloadErrorType = DownloadErrorType.http_error;
                } else if (!string.IsNullOrEmpty(_m_error) && (_m_downloadErrorType == DownloadErrorType.none)) {
                    _m_downloadErrorType = DownloadErrorType.unknow;
                }


                if (_m_downloadErrorType != DownloadErrorType.none) {
                    UnityEngine.Debug.LogErrorFormat("下载资源时发生错误:{0} {1}", _m_downloadErrorType, this._m_error);
                    _m_dmDownloadMgr.DownloadErrorProcess(_m_sURL, _m_downloadErrorType);
                }
            } finally {
                if (_m_wwwObj != null)
                {
                    _m_wwwObj.Dispose();
                    _m_wwwObj = null;
                }
            }
        }

        /// <summary>
        /// description
        /// </summary>
        public void StopDownload()
        {

            // Only a running request is aborted and released. The error type is set either way, so
            // a later _onLoadDone skips retries.
            if ( (_m_wwwObj != null) && (!_m_wwwObj.isDone ))
            {
                _m_wwwObj.Abort();
                _m_wwwObj.Dispose();
                _m_wwwObj = null;
            }
            _m_downloadErrorType = DownloadErrorType.reachability_change;
        }

        /// <summary>
        /// description
        /// </summary>
        public void DecompressError()
        {
            // Only records the type; no retry starts here.
            this._m_downloadErrorType = DownloadErrorType.decompress_error;
        }


        public void InternetReachChange()
        {
            this.StopDownload();
            this._m_downloadErrorType = DownloadErrorType.reachability_change;
        }

        /// <summary>
        /// Empty, so stalls are limited only by the request's own timeout.
        /// </summary>
        public void CheckState() {
        }
    }
}
