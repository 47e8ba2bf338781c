/*
 * Error codes for the login stage's start-up. none is 0 and the rest are numbered in order from 1,
 * so reordering members changes their values.
 */
namespace SLGGame
{
    /// <summary>
    /// 登陆关卡启动过程中的错误
    /// </summary>
    public enum LoginStageError
    {
        none = 0,
        unknow,
        download_disconnect,
        http_error,
        download_internet_reachability_change,
        init_version_error_inside_asset,
        asset_file_decompress_error,
        donwload_file_invalid,
        plat_res_init_error,
        download_php_config_error,
        analysis_php_config_error,
        assets_file_error,
        network_error,
        ret_deviceInfo_error,
    }
}
