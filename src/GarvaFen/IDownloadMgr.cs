namespace GarvaFen
{
    /// <summary>
    /// 下载管理器接口，接收下载处理对象的结果
    /// </summary>
    public interface IDownloadMgr
    {
        /// <summary>
        /// 下载处理对象结束
        /// </summary>
        void DealerDone(IDownloadDealer _dealer);

        /// <summary>
        /// 下载错误处理
        /// </summary>
        void DownloadErrorProcess(string _url, DownloadErrorType _errorType);
    }
}
