/*
 * Holds the client, assets and server version texts of the version panel, with the asset path and
 * object name used to load it.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 版本信息：客户端、资源与服务器版本
    /// </summary>
    public class WCGPGUIMonoVersion : _AALBasicUIWndMono
    {
        [TransManually]
        public Text txtClientVersion;
        [TransManually]
        public Text txtAssetsVersion;
        [TransManually]
        public Text txtServerVersion;

        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_Version"; } }
    }
}
