/*
 * Tracks active file downloads and polls them once per frame while any remain. downloadFile builds
 * a UnityDownloadFileDealer bound to this manager. addDownloadDealer records the dealer, schedules
 * polling and starts the download. Dealers report completion through DealerDone and errors through
 * DownloadErrorProcess, which forwards them to OnDownloadError subscribers.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 文件下载管理器
    /// 创建下载处理对象，下载期间每帧检查下载状态，下载错误通过OnDownloadError通知
    /// </summary>
    public class UnityDownloadFileMgr : IDownloadMgr
    {
        /// <summary>
        /// 下载错误事件
        /// </summary>
        public event DownloadErrorHandler OnDownloadError;

        private List<IDownloadDealer> _m_lDownloadingDealerList;
        /// <summary>
        /// True while a polling task is queued, so at most one is ever pending.
        /// </summary>
        private bool _m_bCheckTaskAdded;

        public UnityDownloadFileMgr()
        {
            _m_lDownloadingDealerList = new List<IDownloadDealer>();
            _m_bCheckTaskAdded = false;
        }

        /// <summary>
        /// 是否有下载中的文件
        /// </summary>
        public bool IsDownloading()
        {
            return _m_lDownloadingDealerList.Count > 0;
        }

        /// <summary>
        /// 下载文件到_localFilePath，结果交给_delegate处理，为空时直接结束
        /// </summary>
        public IDownloadDealer downloadFile(string _url, string _localFilePath, long _fileSize, _UnityDownloadFileDelegate _delegate, int _retryCount)
        {
            UnityDownloadFileDealer _t_dealer = new UnityDownloadFileDealer(this, _url, _localFilePath, _fileSize, _delegate);
            addDownloadDealer(_t_dealer, _retryCount);
            return _t_dealer;
        }

        /// <summary>
        /// 加入下载处理对象并开始下载
        /// </summary>
        public void addDownloadDealer(IDownloadDealer _dealer, int _retryCount)
        {
            if (null == _dealer)
                return;

            // The dealer is listed before StartDownload, so a DealerDone call made during start
            // still finds it and removes it.
            _m_lDownloadingDealerList.Add(_dealer);
            _addCheckTask();
            _dealer.StartDownload(_retryCount);
        }

        public void DealerDone(IDownloadDealer _dealer)
        {
            _m_lDownloadingDealerList.Remove(_dealer);
        }

        public void DownloadErrorProcess(string _url, DownloadErrorType _errorType)
        {
            // With no subscribers the error is dropped silently.
            if (null != OnDownloadError)
                OnDownloadError(_url, _errorType);
        }

        /// <summary>
        /// 每帧检查下载状态，没有下载时停止
        /// </summary>
        private void _addCheckTask()
        {
            if (_m_bCheckTaskAdded)
                return;

            _m_bCheckTaskAdded = true;
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(_checkState));
        }

        private void _checkState()
        {
            // Cleared first so that _addCheckTask below can queue the next poll.
            _m_bCheckTaskAdded = false;
            // Iterates over a copy, because a CheckState that calls DealerDone would otherwise
            // change the list while the loop runs.
            List<IDownloadDealer> _t_list = new List<IDownloadDealer>(_m_lDownloadingDealerList);
            for (int i = 0; i < _t_list.Count; i++)
                _t_list[i].CheckState();

            // Polling stops once the list is empty and starts again when addDownloadDealer adds a
            // dealer.
            if (_m_lDownloadingDealerList.Count > 0)
                _addCheckTask();
        }
    }
}
