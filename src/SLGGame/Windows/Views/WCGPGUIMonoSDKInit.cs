/*
 * Holds the tip text shown while the SDK initialises, with the asset path and object name of that
 * screen.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// SDK初始化中的提示界面
    /// </summary>
    public class WCGPGUIMonoSDKInit : _AALBasicUIWndMono
    {
        [TransManually]
        public Text txtSDKInitTip;

        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_SDKInit"; } }
    }
}
