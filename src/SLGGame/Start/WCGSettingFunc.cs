/*
 * Supplies the base address that the pre-game notice request appends its file name to; an empty
 * address from the SDK config falls back to the platform setting.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 由设置得出的地址
    /// </summary>
    public static class WCGSettingFunc
    {
        /// <summary>
        /// 远程游戏资源地址: SDK登录时为PHP配置中的第一个地址, 否则(或PHP配置中没有时)为平台设置中的地址
        /// </summary>
        public static string getGameResUpdateURL()
        {
            if (ALSOGlobalSetting.Instance.isUseSDKLogin)
            {
                string _t_url = WCGSingleton<WCGPHPConfigMgr>.instance.GetGameResUrl(0);
                if (!string.IsNullOrEmpty(_t_url))
                    return _t_url;
            }
            return ALSOGlobalSetting.Instance.platInfo.gameResURL;
        }
    }
}
