/*
 * Holds the platform login grid of the SDK login screen, with the asset path and object name it
 * loads from.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// SDK登录界面：各登录平台的按钮列表
    /// </summary>
    public class WCGPGUIMonoSDKLogin : _AALBasicUIWndMono
    {
        public WCGPGUIMonoSDKLoginGrid loginGrid;

        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_SDKLogin"; } }
    }
}
