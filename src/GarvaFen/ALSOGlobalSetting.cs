using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 全局设置ScriptableObject，从Resources下的ALSOGlobalSetting读取
    /// </summary>
    public class ALSOGlobalSetting : ScriptableObject
    {
        private static ALSOGlobalSetting _g_instance = null;

        public static ALSOGlobalSetting Instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = Resources.Load<ALSOGlobalSetting>("ALSOGlobalSetting");
                    // Without the settings asset every switch keeps its default value.
                    if (null == _g_instance)
                    {
                        _g_instance = ScriptableObject.CreateInstance<ALSOGlobalSetting>();
                    }
                }
                return _g_instance;
            }
        }

        /// <summary>
        /// 平台登录信息
        /// </summary>
        public WCGPlatLoginInfo platInfo = new WCGPlatLoginInfo();
        /// <summary>
        /// 客户端版本信息
        /// </summary>
        public WCGClientInfo ClientVersionInfo = new WCGClientInfo();

        /// <summary>
        /// 是否显示调试信息
        /// </summary>
        public bool isShowDebug;
        /// <summary>
        /// 是否打印协议
        /// </summary>
        public bool printProtocol;
        /// <summary>
        /// 是否使用SDK登录
        /// </summary>
        public bool isUseSDKLogin;
        /// <summary>
        /// 是否为完整资源包
        /// </summary>
        public bool isFullGameRes;
        /// <summary>
        /// 资源是否使用LZ4压缩
        /// </summary>
        public bool isUseLz4;
        /// <summary>
        /// 是否后台下载
        /// </summary>
        public bool isBackgroundDownload;
        /// <summary>
        /// 参考表是否从AssetBundle读取
        /// </summary>
        public bool isRefLoadAB;
        /// <summary>
        /// 界面是否从AssetBundle读取
        /// </summary>
        public bool isUILoadAB;
        /// <summary>
        /// Lua是否从AssetBundle读取
        /// </summary>
        public bool isLuaLoadAB;

        /// <summary>
        /// 发布平台
        /// </summary>
        public BRIDAVEXPlatType platType
        {
            get { return platInfo.platType; }
        }

        /// <summary>
        /// 平台附加的构建版本号
        /// </summary>
        public int PlatAddBuildVersion
        {
            get { return platInfo.platAddBuildVersion; }
        }
    }
}
