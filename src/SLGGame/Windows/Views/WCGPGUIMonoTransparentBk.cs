/*
 * Supplies only the asset path and object name of the transparent backdrop behind the login
 * screens.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 登录场景下各登录界面后面的透明底板
    /// </summary>
    public class WCGPGUIMonoTransparentBk : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_TransparentBk"; } }
    }
}
