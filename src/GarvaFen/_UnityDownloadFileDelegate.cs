/*
 * Base for handlers of one finished download; it stores the IDownloadDealer given to
 * _setDownloadDealer and exposes it as downloadDealer, so a subclass's _onWWWLoaded can reach that
 * dealer.
 */
namespace GarvaFen
{
    /// <summary>
    /// 下载文件结果处理对象基类
    /// 下载结束后由_onWWWLoaded处理文件，处理完成后调用downloadDealer.DelegateDone
    /// </summary>
    public abstract class _UnityDownloadFileDelegate
    {
        private IDownloadDealer _m_ddDownloadDealer;

        /// <summary>
        /// 对应的下载处理对象
        /// </summary>
        public IDownloadDealer downloadDealer
        {
            get { return _m_ddDownloadDealer; }
        }

        /// <summary>
        /// 设置下载处理对象，在下载处理对象创建时调用
        /// </summary>
        public void _setDownloadDealer(IDownloadDealer _dealer)
        {
            // Each call replaces the earlier dealer; before any call downloadDealer is null.
            _m_ddDownloadDealer = _dealer;
        }

        /// <summary>
        /// 下载结束，_error为空表示成功
        /// </summary>
        public abstract void _onWWWLoaded(string _localFilePath, string _error);
    }
}
