/*
 * Lists the kinds of download failure, with none meaning no error, and declares the handler that
 * receives the failing URL together with its kind.
 */
namespace GarvaFen
{
    /// <summary>
    /// 下载错误类型
    /// </summary>
    public enum DownloadErrorType
    {
        none,
        unknow,
        disconnect,
        reachability_change,
        decompress_error,
        download_file_invalid,
        http_error,
        pathInfo_init_error,
        autoExpand_error,
        init_version_error_inside_asset,
    }

    /// <summary>
    /// 下载错误处理回调
    /// </summary>
    public delegate void DownloadErrorHandler(string _url, DownloadErrorType _errorType);
}
