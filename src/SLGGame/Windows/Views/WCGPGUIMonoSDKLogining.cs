/*
 * Supplies only the asset path and object name of the waiting screen shown during SDK login.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// SDK登录中的等待界面
    /// </summary>
    public class WCGPGUIMonoSDKLogining : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_SDKLogining"; } }
    }
}
