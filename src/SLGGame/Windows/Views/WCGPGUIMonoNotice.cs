/*
 * Holds the notice screen's single notice view and its close button, with the asset path and
 * object name it loads from.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 公告界面
    /// </summary>
    public class WCGPGUIMonoNotice : _AALBasicUIWndMono
    {
        public WCGGGUIMonoNoticeInfo monoNoticeInfo;
        public GameObject btnClose;

        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_Notice"; } }
    }
}
