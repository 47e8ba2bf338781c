/*
 * Holds the view references for the novice tip window: a close button and one tip text, plus the
 * load path and object name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 新手提示界面
    /// </summary>
    public class GUIMonoNoviceGuideTips : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        [TransManually]
        public Text txtTip;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_NoviceGuideTips"; } }
    }
}
