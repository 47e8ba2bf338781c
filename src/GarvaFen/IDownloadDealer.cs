namespace GarvaFen
{
    /// <summary>
    /// 下载处理对象接口
    /// </summary>
    public interface IDownloadDealer
    {
        /// <summary>
        /// 文件大小
        /// </summary>
        long FileSize { get; }

        /// <summary>
        /// 已下载的字节数
        /// </summary>
        long DownloadedBytes { get; }

        /// <summary>
        /// 下载错误信息
        /// </summary>
        string Error { get; }

        /// <summary>
        /// 开始下载，_retryCount为失败后可重试的次数
        /// </summary>
        void StartDownload(int _retryCount);

        /// <summary>
        /// 停止下载
        /// </summary>
        void StopDownload();

        /// <summary>
        /// 每帧检查下载状态
        /// </summary>
        void CheckState();

        /// <summary>
        /// 下载的文件解压失败
        /// </summary>
        void DecompressError();

        /// <summary>
        /// 网络状态变化
        /// </summary>
        void InternetReachChange();

        /// <summary>
        /// 下载结果处理完成，通知管理器
        /// </summary>
        void DelegateDone();
    }
}
