/*
 * Holds the loading screen's progress slider, progress text and loading hint text, with the asset
 * path and object name used to load it.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 启动与资源下载的加载背景：进度条、进度文字与加载提示
    /// </summary>
    public class WCGPGUIMonoLoadingBk : _AALBasicUIWndMono
    {
        public Slider sldProgress;
        [TransManually]
        public Text txtProgress;
        [TransManually]
        public Text txtLoadingTxt;

        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_LoadingBk"; } }
    }
}
