/*
 * Resource core for platform resources, whose patch info is a local patch under the wcg_plat
 * directory; init builds that info and calls its callback straight away, in the same call.
 */
using System;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 平台资源(登陆界面, 平台语言表, 平台参考表)的资源管理器; 平台资源随包发布, 补丁目录为wcg_plat
    /// </summary>
    public class WCGPlatResCore : ALResourceCore
    {
        public const string PATCH_PATH = "wcg_plat";

        private static WCGPlatResCore _g_instance = new WCGPlatResCore();
        public static WCGPlatResCore instance
        {
            get { return _g_instance; }
        }

        protected WCGPlatResCore()
        {
        }

        /// <summary>
        /// 初始化补丁信息, 完成后调用_doneDelegate
        /// </summary>
        public void init(Action _doneDelegate)
        {
            _patchInfo = new ALLocalPatchInfo(PATCH_PATH);
            if (null != _doneDelegate)
                _doneDelegate();
        }
    }
}
