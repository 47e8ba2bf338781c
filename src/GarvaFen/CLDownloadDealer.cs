/*
 * Downloads one file over HTTP with resume support. Each attempt appends to a ".tmp" file beside
 * the destination and asks the server for the bytes from the temp file's current length onward.
 * The temp file is moved into place only after a 206 response whose written length matches the
 * reported content length. StartDownload clears any old temp file and launches the first attempt,
 * and CheckState must then run every frame to catch stalls and abort them. DownloadComplete either
 * schedules a retry, on the next resource server when several are configured, or finishes through
 * _onLoadDone. Finishing reaches the delegate or DelegateDone, which reports to the manager and
 * disposes the request.
 */
using System;
using UnityEngine;
using System.Diagnostics;
using System.Collections;
using UnityEngine.Networking;
using System.IO;

namespace GarvaFen
{

    public class CLDownloadDealer : IDownloadDealer, IDisposable  {

        public CLDownloadDealer (IDownloadMgr _mgr, string _url, string _destPath, long _fileSize, _UnityDownloadFileDelegate _delegate, string _shortPath, int _timeout = 0, int _webRequestTimeout = 0 ) {
        
            _m_dmDownloadMgr = _mgr;
            _m_dDelegate = _delegate;
            _m_lFileSize = _fileSize;
            _m_shortPath = _shortPath;
            _m_url = _url;
            _m_destFile = _destPath;
            _m_tempFile = _m_destFile + ".tmp";

            // A value of 0 selects the defaults. That means 5 seconds of frozen progress before a
            // stall abort, and 30 seconds both for the request's own timeout and for waiting on an
            // abort that never completes.
            if (_timeout == 0) {
                _m_timeout = 5;
            } else {
                _m_timeout = _timeout;
            }
            if (_webRequestTimeout == 0) {
                
                _m_webRequestTimeout = 30;
            } else {
                _m_webRequestTimeout = _webRequestTimeout;
            }
            // This budget is only provisional, because StartDownload overwrites it with its
            // argument before any attempt runs.
            _m_totalRetryCount = 99;
            _m_disposed = false;

            // The delegate receives this dealer before any download starts, so it holds a
            // reference from the first attempt on.
            if (_m_dDelegate != null) { 
                _m_dDelegate._setDownloadDealer(this);
            }

            
        }

        

        /// <summary>
        /// Returns the request of the current attempt only. _doDownload disposes and replaces it on
        /// each retry, so a reference kept across attempts ends up pointing at a disposed request.
        /// </summary>
        public UnityWebRequest WebRequest {
            get {
                return _m_Request;
            }
        }

        /// <summary>
        /// Set only in DownloadComplete from the finished request. It therefore describes the last
        /// completed attempt and stays false until one completes.
        /// </summary>
        public bool IsHttpError {
            get;
            private set;
        }

        public bool IsNetworkError {
            get;
            private set;
        }

        /// <summary>
        /// Copied from the finished request in DownloadComplete, so it stays 0 until an attempt
        /// completes and then holds the status of the latest one.
        /// </summary>
        public long RespondCode {
            get {
                return _m_respondCode;
            }
        }

        /// <summary>
        /// 停止下载
        /// </summary>
        public void StopDownload() {
            // Aborting does not end the download directly. The request's completion runs
            // DownloadComplete, which retries unless the dealer is disposed or out of budget.
            if (_m_Request != null) {
                _m_Request.Abort();
            }
        }


        /// <summary>
        /// description主线程每一帧调用的 下载状态check
        /// </summary>
        public void CheckState() {
            // Works in two phases. In the normal phase it accumulates the time during which the
            // byte count has not moved and aborts once that exceeds _m_timeout. After such an
            // abort _m_timeoutFlag is set, and it accumulates time until the operation finishes,
            // aborting again past _m_webRequestTimeout. For example, with a timeout of 5 and
            // progress frozen at 1000 of 5000 bytes, 0.1 s frames reach 5.1 s on the 51st frame
            // and trigger the abort. Exceptions are swallowed so the per-frame caller is never
            // interrupted.
            try {
                if (_m_asyncOp == null) {
                    //下载还没开始
                    return;
                }


                //开始下载了
                //只要不在超时标志中, 检查超时
                if (_m_timeoutFlag) {
                    //检查外部代理的web request是否悬挂,如果悬挂,我们将超时时间统计到另外的变量 这个变量不能无限长
                    //由于web request 的系统bug, 在有些机子上监测到的下载进度可能为0 然后会检测为download超时, 然而由于系统bug这个时候
                    //外部代理的web request可能正在发送下载完成 下载超时的判定将我们的timeoutFlag设置为true,然而downloadComplete回调没有被执行
                    //,我们没收到完成下载的消息, 也没收到下载超时的callback
                    _m_TimeoutDuration += UnityEngine.Time.unscaledDeltaTime;
                    if (!_m_asyncOp.isDone) {
                        if (_m_TimeoutDuration > _m_webRequestTimeout) {
                            //如果超时时间认定到webRequestTimeOut 还是没完成下载的 那么web request可能发生了系统错误, 于是我们直接终止这次下载
                            UnityEngine.Debug.LogErrorFormat("{0} 系统回调异常,判断下载超时 但是一直没有重启下载!", _m_url);
                            _m_Request.Abort();
                        }
                    }
                } else {
                    if (!_m_asyncOp.isDone) {
                        // Keeping the hang counter at zero during the normal phase makes the hang
                        // phase always start counting from the moment of the stall abort.
                        _m_TimeoutDuration = 0;
                        //下载未结束,判定超时时间
                        int _downedLength = (_m_Request.downloadHandler as CLDownloadHandlerFile).DownedLength;
                        int _totalLength = (_m_Request.downloadHandler as CLDownloadHandlerFile).ContentLength;
                        // A stall needs both an unchanged count and a count below the total. While
                        // the content length is still 0 (headers not received), even a resumed
                        // count of 4096 is not below it, so nothing is counted as stalled.
                        if ((_m_lastDownloadLength == _downedLength) && (_downedLength < _totalLength)) {
                            _m_duration += UnityEngine.Time.unscaledDeltaTime;
                            // Only a negative timeout from the constructor skips the abort,
                            // because the constructor turns 0 into 5.
                            if (_m_timeout > 0.001f) {
                                //网络环境不是很好阿
                                if (_m_duration > _m_timeout) {
                                    UnityEngine.Debug.LogFormat("{0} 下载超时 已下载size:{1}", _m_url, _m_lastDownloadLength);
                                    //检查超时 如果_m_duration 在一段时间中没有变化的话 下载超时
                                    _m_duration = 0;
                                    //有些时候下载超时 并不会立即终止下载, 可能是外部代理web request系统里的错误,
                                    //超时后再经过几次CheckState 回调和接近webRequestTimeout的时间(比如10秒), 才会正式终止此次下载
                                    _m_timeoutFlag = true;
                                    //请求终止了,会触发回调函数, 重连操作在回调函数里做
                                    _m_Request.Abort();
                                }
                            }
                            //这里 假设 t = previous_t  _doDownload 里会立即等到新下载的文件大小和以下载文件大小的差 可以在下一帧调用
                            // this.CheckState的时候就开始统一计算超时时间, 但是有可能会有 这段间隙间下载值大小没有变化的情况发生

                        } else {

                            // Any new bytes reset the timer, so only an unbroken stall longer than
                            // _m_timeout aborts the attempt.
                            _m_duration = 0;
                        }

                        _m_lastDownloadLength = _downedLength;
                    }
                }


            } catch (Exception) {
            }
        }

        /// <summary>
        /// 下载进度
        /// </summary>
        public float Progress {
            // Returns 0 before the first attempt. After that it is the handler's ratio of bytes on
            // disk, including resumed ones, to the full expected length.
            get {
                if (_m_Request == null) {
                    return 0;
                }
                return (_m_Request.downloadHandler as CLDownloadHandlerFile).Progress;
            }
        }


        public bool IsDone {
            get {
                return _m_isDone;
            }
        }

        public long FileSize {
            get {
                return _m_lFileSize;
            }
        }


        public string Error {
            get {
                return _m_error;
            }
        }


        /// <summary>
        /// Once _onLoadDone has run, successful or not, this reports the handler's ContentLength,
        /// which is the resumed bytes plus the last response's length. Before that it reports the
        /// bytes written so far, including those already in the temp file.
        /// </summary>
        public long DownloadedBytes {
            get {
                long ret = 0;
                if (_m_Request != null) {
                    if (IsDone) {
                        ret = (_m_Request.downloadHandler as CLDownloadHandlerFile).ContentLength;
                    } else {
                        ret = (_m_Request.downloadHandler as CLDownloadHandlerFile).DownedLength;
                    }
                }
                return ret;
            }
        }



        public void InternetReachChange() {
        }

        public void StartDownload(int _retryCount) {

            // Only the budget is replaced here; the retry counter keeps whatever value earlier
            // attempts left in it.
            this._m_totalRetryCount = _retryCount;

            _m_isDone = false;

            string dir = System.IO.Path.GetDirectoryName(this._m_tempFile);
            if (!System.IO.Directory.Exists(dir)) {
                System.IO.Directory.CreateDirectory(dir);
            }

            //万一上次的下载没那么快下载完文件 初始化下载的时候就没删除掉
            if (System.IO.File.Exists(this._m_tempFile)) {
                // Removing the file makes the first attempt's Range header start at byte 0,
                // because the handler takes its resume offset from the temp file's length.
                System.IO.File.Delete(this._m_tempFile);
            }

            _doDownload();
        }

        /// <summary>
        /// Deletes the temp file so the next attempt downloads from byte 0. It then schedules that
        /// attempt 0.2 s later on the shared behaviour's coroutine, without incrementing the retry
        /// counter.
        /// </summary>
        public void DecompressError() {

            UnityEngine.Debug.LogErrorFormat("解压时发生错误 {0} 重新下载", this._m_destFile);
            if (System.IO.File.Exists(this._m_tempFile)) {
                System.IO.File.Delete(this._m_tempFile);
            }

            _AALMonoMain.instance.StartCoroutine(this.RetryDownload(0.2f));

        }

        /// <summary>
        /// descirption 处理done
        /// </summary>
        public void DelegateDone() {
            try {
                // The manager is told first, and the error is classified afterwards. A network
                // error wins over an HTTP error, and "unknow" is used only when error text exists
                // and no type was set. When no request could be started there is none to ask,
                // and only the error text counts.
                _m_dmDownloadMgr.DealerDone(this);
                if (_m_Request != null && _m_Request.isNetworkError) {
                    _m_downloadErrorType = DownloadErrorType.disconnect;
                } else if (_m_Request != null && _m_Request.isHttpError) {
                    _m_downloadErrorType = DownloadErrorType.http_error;
                } else if (!string.IsNullOrEmpty(_m_error) && (_m_downloadErrorType == DownloadErrorType.none)) {
                    _m_downloadErrorType = DownloadErrorType.unknow;
                }


                if (_m_downloadErrorType != DownloadErrorType.none) {
                    UnityEngine.Debug.LogErrorFormat("下载资源时发生错误:{0} {1}", _m_downloadErrorType, this._m_error);
                    _m_dmDownloadMgr.DownloadErrorProcess(_m_url, _m_downloadErrorType);
                }
            } finally {
                // Dispose runs even if the manager or the error processing throws. It marks the
                // dealer disposed, so a later completion callback will not schedule another retry.
                this.Dispose();
            }


        }


        /// <summary>
        /// Starts one attempt. When resource servers are configured, each call takes the next one
        /// in turn: with 3 servers successive calls use indices 0, 1, 2, 0 and so on. The chosen
        /// base plus "/" and the short path also becomes _m_url for logs and error reports. With no
        /// servers configured, the constructor URL is used on every call.
        /// </summary>
        private void _doDownload() {

            string url = _m_url;
            if (WCGSingleton<WCGPHPConfigMgr>.instance.GameResUrlCount > 0) {
                //如果php有多个资源服务器列表, 轮流作为资源服务器
                int roundResUrlIndex = _m_url_index % WCGSingleton<WCGPHPConfigMgr>.instance.GameResUrlCount;
                // Storing the wrapped index keeps the counter from growing past the server count
                // between calls.
                _m_url_index = roundResUrlIndex; 
                url = WCGSingleton<WCGPHPConfigMgr>.instance.GetGameResUrl(roundResUrlIndex);
                url = url + "/" + this._m_shortPath;
                _m_url = url; //起0值索引
                _m_url_index++;
            }
  

            _m_startDownloadTime = UnityEngine.Time.realtimeSinceStartup;


            // Resetting these per attempt restarts both CheckState timers and the normal phase,
            // and keeps an earlier attempt's error from carrying over.
            _m_timeoutFlag = false;
            _m_error = string.Empty;
            this._m_duration = 0;
            this._m_TimeoutDuration = 0;

            //换链接的时候先清除掉原来的回调注册
            if (this._m_asyncOp != null) {
                // Detaching the old callback stops a late completion of the previous request from
                // running DownloadComplete against the new one.
                this._m_asyncOp.completed -= this.DownloadComplete;
            }
            if (this._m_Request != null) {
                (_m_Request.downloadHandler as CLDownloadHandlerFile).Dispose();
                _m_Request.Dispose(); //一旦销毁request 但却还要使用request的Respondcode等参数会出现问题
            }

            try {



                // The buffer comes from a shared pool and goes back in DownloadComplete. The new
                // handler opens the temp file for appending and takes its current length as the
                // resume offset.
                this._m_preallocatedBuffer = CLDownloadBufferPool.Get();
                CLDownloadHandlerFile _downloadhandler = new CLDownloadHandlerFile(this._m_tempFile, this._m_preallocatedBuffer);
                _m_Request = UnityWebRequest.Get(url);
                _m_Request.redirectLimit = 3;
                //这个选项虽然能减少磁盘空间, 但是会导致broken pipe(出现Transer-Code  chunk的缘故)
                _m_Request.chunkedTransfer = true;
                _m_Request.disposeDownloadHandlerOnDispose = true; //再次提醒, 销毁UnityWebRequest的时候让相关下载处理器干掉自己

                // The request's own timeout uses the same value as CheckState's limit for a hung
                // abort.
                _m_Request.timeout = this._m_webRequestTimeout;
                // The Range start is the handler's offset. With 4096 bytes already on disk the
                // header is "bytes=4096-", so a retry continues where the last attempt stopped,
                // and DownloadComplete accepts only a 206 answer.
                _m_Request.SetRequestHeader("Range", "bytes=" + _downloadhandler.DownedLength.ToString() + "-");



                _m_Request.downloadHandler = _downloadhandler;
                _m_asyncOp = _m_Request.SendWebRequest();
                _m_asyncOp.completed += DownloadComplete;



            } catch (Exception e) {
                UnityEngine.Debug.LogErrorFormat("开启下载{0}时出错 err:{0}", e.Message);
                // A failure to start retries at once and synchronously, against the same budget
                // and on the next server. Once the budget is spent, the error is the result.
                if (_m_retryCount < _m_totalRetryCount) { 
                    _m_retryCount++;
                    // The recursion ends because every failed start raises _m_retryCount until it
                    // reaches the budget.
                    _doDownload();
                } else {
                    _m_error = e.Message;
                    this._onLoadDone(_m_error);
                }
            }

        }

        /// <summary>
        /// Runs once per attempt, when the request finishes or is aborted. A response counts as
        /// good only with no HTTP or network error and status 206. In that case a fully received
        /// temp file whose length equals the handler's ContentLength replaces the destination.
        /// Afterwards a request error, or a missing or empty destination, leads to a retry if the
        /// dealer is not disposed and budget remains.
        /// </summary>
        private void DownloadComplete(UnityEngine.AsyncOperation _asyncOp) {

            
            // Clearing the flag ends CheckState's hang phase for this attempt.
            _m_timeoutFlag = false;
            // The pooled buffer is returned as soon as the attempt ends, before a retry takes
            // another one.
            CLDownloadBufferPool.Push(this._m_preallocatedBuffer);

            bool _isRetry = false;

            _m_error = this._m_Request.error;
            _m_respondCode = _m_Request.responseCode;
            IsHttpError = _m_Request.isHttpError;
            IsNetworkError = _m_Request.isNetworkError;
            // Any status other than 206 counts as a failure, even without an error flag. A 200
            // full response to the Range request, for example, leaves the temp file alone, and the
            // destination check below then decides whether to retry.
            if (_m_Request.isHttpError || _m_Request.isNetworkError || (_m_respondCode != 206)) {
                //你把这个结果和说明贴到你的web上试试会明白为啥
                /*
                 *http://www.w3.org/Protocols/rfc2616/rfc2616-sec10.html#sec10.5
                 *416 Requested Range Not Satisfiable 
                    A server SHOULD return a response with this status code if a request included a Range request-header field (section 14.35), 
                    and none of the range-specifier values in this field overlap the current extent of the selected resource, 
                    and the request did not include an If-Range request-header field. 
                    (For byte-ranges, this means that the first-byte-pos of all of the byte-range-spec values were greater than the 
                    current length of the selected resource.) 

                    When this status code is returned for a byte-range request, the response SHOULD include a Content-Range entity-header field specifying the 
                    current length of the selected resource (see section 14.16). 
                    This response MUST NOT use the multipart/byteranges content- type. 

                 *  206错误码是网络正常结束后的返回值, 通常华丽的错误表现都是200, 估计Unity探测不到下载出错 就返回成功了
                 *  错误码200下, 很多时候意味着资源放置报错, 我看了web的下载文件夹中, contemnt-type 通常都是texel/html这种类型的压缩文件
                 *  因为资源名字不存在的话web会返回类似于内容404页面 .note 恐怖的是 下载流元数据只会写一份,
                 *一些delete file操作需要手动下载进行.

                (强调一下 返回码206确实是Unity 下载资源成功的错误码, 我很失望为啥Unity不把结果归到类似于Success的返回结果中)

                 * */

                if (_m_Request.isHttpError) {
                    //下载发生http错误 下载的文件要删掉
                    (_m_Request.downloadHandler as CLDownloadHandlerFile).Dispose();
                    UnityEngine.Debug.LogErrorFormat("{0}下载的过程中发生http错误 respondCode:{1}", _m_url, this._m_respondCode);
                    // A 416 means the Range start lies beyond the remote file. Deleting the temp
                    // file makes the next attempt start again from byte 0.
                    if (_m_respondCode == 416) { //当服务器比本地下载文件小 会发生此错误
                                               

                        try {
                            System.IO.File.Delete(this._m_tempFile); //下载文件这里直接HttpError而且返回416 这个值太大了, 要删掉本地的.tmp文件 要不然下次retry的时候server会报错
                        } catch {
                            
                        }
                    } else {
                        string value = this._m_Request.GetResponseHeader("Content-Type");
                        //如果响应流类型确实是流化数据, temp文件里写下了下载流的主体,我们也许不管重试下载还是ContentType错误..因为资源文件不会发生这种情况,
                        //如果web文件夹中没有对应的资源文件, 通常返回的值都是text/html类型,而且返回码都是404
                        //否则我们都要删掉出问题的temp文件
                        if (!String.Equals(value, "application/octet-stream", StringComparison.OrdinalIgnoreCase)) {
                            UnityEngine.Debug.Log("下载过程中产生http错误, 并且下载内容不是流化数据,为了防止数据错误,放弃本地temp文件");
                            try {
                                System.IO.File.Delete(this._m_tempFile);
                            } catch {
                                 
                            }
                        } 
                        

                        
                    }
                }

                //我原本想在http返回206错误的时候也转移下载文件到临时文件的但是我发现一个诡异的事实
                //如果我的本地temp文件已经完成了下载量的大小, 这时候发送web下载,Unity会直接返回206和success,
                //有经验的都知道这个double成功值会让电脑自动调整成功,其实这不算错, 但是如果本地temp文件已经是完成大小的下载了, 我只需要
                //转移temp文件得了, 不需要再发送下载了...

                //一些其他的可能出错的地方       IsSSLError 证书是不是被串改? 端口被封 ,域名配错
                //                              
            } else { //返回码为206(Range结果正确) 网络正常结束
                

                try {
                    // Done needs both a received content length and the end of content. A 206
                    // whose body never completed therefore leaves the temp file in place for the
                    // next attempt to resume.
                    bool _downloadDone = (_m_Request.downloadHandler as CLDownloadHandlerFile).Done;
                    if (_downloadDone) {
                        //下载内容处理完了
                        (_m_Request.downloadHandler as CLDownloadHandlerFile).Dispose();
                        System.IO.FileInfo tmpFileInfo = new System.IO.FileInfo(_m_tempFile);
                        int _contentlength = (_m_Request.downloadHandler as CLDownloadHandlerFile).ContentLength;
                        // On a mismatch, for example 10000 bytes on disk against a ContentLength
                        // of 10240, the temp file is deleted and an exception is thrown. The catch
                        // below also removes any destination, so the check after it forces a retry
                        // from byte 0.
                        if (tmpFileInfo.Length != _contentlength) {
                            try {
                                tmpFileInfo.Delete();
                            } catch {
                                
                            }
                            
                            string errorMsg = string.Format("{0} 下载的文件和远程文件容量不同,本地文件容量:{1} 远程文件容量:{2}", this._m_url, tmpFileInfo.Length, _contentlength);
                            throw new Exception(errorMsg); 
                        }

                        // The old destination is removed first because FileInfo.MoveTo fails when
                        // the target file already exists.
                        if (System.IO.File.Exists(_m_destFile)) {
                            System.IO.File.Delete(_m_destFile);
                        }
                        tmpFileInfo.MoveTo(_m_destFile);
                    }
                } catch (Exception e) {
                    UnityEngine.Debug.LogErrorFormat("DownloadComplete error! err:{0}", e.Message);
                    if (System.IO.File.Exists(_m_tempFile)) {
                        System.IO.File.Delete(_m_tempFile);
                    }
                    if (System.IO.File.Exists(_m_destFile)) {
                        System.IO.File.Delete(_m_destFile);
                    }
                }

            }



            //资源更新一定要正常
            if ((_m_Request.isHttpError) || (_m_Request.isNetworkError)) {
                _isRetry = true;
            } else {
                // Without a request error, the destination alone decides. A missing or empty file,
                // for example after a 200 response, an incomplete 206 or a failed move, forces a
                // retry.
                System.IO.FileInfo _destFileInfo = new System.IO.FileInfo(this._m_destFile);
                if (!_destFileInfo.Exists || (_destFileInfo.Length == 0)) {
                    _isRetry = true;
                }
                    
            }


            // A retry requires that the dealer is not disposed and that budget remains. It
            // disposes this request, counts against the budget and waits 0.2 s through a coroutine
            // before _doDownload. In every other case _onLoadDone ends the download with the
            // request's error text.
            if ((!_m_disposed) && (_isRetry) && (_m_retryCount < _m_totalRetryCount)) {
                ((_m_Request.downloadHandler as CLDownloadHandlerFile)).Dispose();
                this._m_Request.Dispose(); //发送一个恐怖的响应让Request对象自己消亡吧

                this._m_retryCount++; //重试次数
                UnityEngine.Debug.LogFormat(" {0} 开始第{1}次断点续传 已下载容量: {2}", this._m_url, this._m_retryCount, (_m_Request.downloadHandler as CLDownloadHandlerFile).DownedLength);
                _AALMonoMain.instance.StartCoroutine(this.RetryDownload(0.2f));
            } else {
                if (_m_retryCount >= _m_totalRetryCount) {
                    string errorMsg = _m_url + " 重试的次数已达 " + _m_retryCount.ToString();
                    UnityEngine.Debug.LogError(errorMsg);
                }
                this._onLoadDone(_m_error);
            }
        }


        /// <summary>
        /// Counts down with unscaled frame time, so the wait also passes while the game's time
        /// scale is 0. Any positive wait yields at least one frame.
        /// </summary>
        private IEnumerator RetryDownload(float _waitTime) {

            while (_waitTime > 0) {
                _waitTime -= Time.unscaledDeltaTime;
                yield return null;
            }

            _doDownload();
        }




        /// <summary>
        /// description
        /// </summary>
        /// <param name="_error"></param>
        protected void _onLoadDone(string _error) {


            // The done flag is set before reporting, so DownloadedBytes switches to the content
            // length whatever the outcome.
            this._m_isDone = true;
            if (this._m_downloadErrorType == DownloadErrorType.reachability_change) {
                //如果是网络状态发生变化造成的下载失败, 则给出消息
                _m_error = "internet charged from local area to carrier";
                this.DelegateDone();
               
                //切网络流量的时候有可能回调函数自动web request继续下载而不会走你的Fileange
                return;
            }


            // With a delegate, the destination path and error text go to it. Without one,
            // DelegateDone reports to the manager and disposes this dealer.
            if (_m_dDelegate != null) {
                _m_dDelegate._onWWWLoaded(_m_destFile, _m_error);
            } else {
                DelegateDone();
            }
        }


        /// <summary>
        /// The disposed flag is set before the abort, so the completion that the abort triggers
        /// ends the download instead of scheduling a retry.
        /// </summary>
        public void Dispose() {
            _m_disposed = true;
            StopDownload();
            //一定要在这个时候dispose 还在写数据的downloadHandler ,否则清理passiveClientDowloadHandler的时候会出问题
            if (_m_Request != null) {
                (_m_Request.downloadHandler as CLDownloadHandlerFile).Dispose();
                _m_Request.Dispose();
            }
            
        }


        
        /// <summary>
        /// Starts as the constructor URL and is replaced on every attempt when resource servers are
        /// configured.
        /// </summary>
        string    _m_url = string.Empty;
	    string    _m_destFile = string.Empty;
        /// <summary>
        /// The destination path plus ".tmp". It is kept between attempts so the Range header can
        /// resume from its length.
        /// </summary>
        string    _m_tempFile = string.Empty;
	    /// <summary>
	    /// The constructor always overwrites this initial value with the given timeout or 5.
	    /// </summary>
	    int       _m_timeout = 3;       // timeout in second
        /// <summary>
        /// Counts failed starts and scheduled retries against _m_totalRetryCount over this dealer's
        /// whole life.
        /// </summary>
        int       _m_retryCount;
        int       _m_totalRetryCount = 10;
        byte[] _m_preallocatedBuffer; //预分配内存
        bool      _m_isDone;
        string    _m_error = string.Empty;
        /// <summary>
        /// The byte count CheckState saw in the previous frame, compared each frame to detect a
        /// stall.
        /// </summary>
        int       _m_lastDownloadLength;
        float     _m_duration;
        bool _m_disposed;
        UnityWebRequestAsyncOperation _m_asyncOp;



        UnityWebRequest            _m_Request;

        IDownloadMgr               _m_dmDownloadMgr;
        _UnityDownloadFileDelegate _m_dDelegate;

        /// <summary>
        /// Stays none until DelegateDone classifies the outcome.
        /// </summary>
        DownloadErrorType _m_downloadErrorType = DownloadErrorType.none;

        long _m_lFileSize = 0;

        //web超时
        bool _m_timeoutFlag = false;
        float _m_startDownloadTime = 0;
        int _m_webRequestTimeout;
        int _m_url_index = 0; //根据gameResList获得的url索引
        string _m_shortPath = string.Empty; //根据_m_url_index和_m_shortPath 得到RoundIndex Referenced _m_url

        //返回码信息
        long _m_respondCode = 0; //下载返回 Web对应的返回码


        float _m_TimeoutDuration = 0; //用于判定下载超时后外部代理web request仍然出错 经常长时间地悬挂
    }


}
