using UnityEngine;

namespace WCGSDK
{
    /// <summary>
    /// AppsFlyer的回调对象（AppsFlyer.init 时以对象名 "AppsFlyerCallbacks" 指定）：保存安装归因数据
    /// </summary>
    public class AppsFlyerCallbacks : MonoBehaviour
    {
        /// <summary>
        /// 最近一次收到的归因数据(JSON)，没有收到时为 null
        /// </summary>
        public static string AFCoversionData;

        void onConversionDataSuccess(string _conversionData)
        {
            AFCoversionData = _conversionData;
        }
    }
}
