/*
 * Declares the saved-account list as a grid window of account items, with the asset path and
 * object name it loads from.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 已保存账号的选择列表
    /// </summary>
    public class WCGPGUIMonoAcountGrid : _TALUGUIMonoGridWnd<WCGPGUIMonoAcountGridItem>
    {
        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_AcountGrid"; } }
    }
}
