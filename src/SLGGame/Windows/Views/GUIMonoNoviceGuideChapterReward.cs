/*
 * Holds the view references for the novice chapter reward window: a receive grid, a close button
 * and the chapter text, plus the load path and object name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 新手章节奖励界面
    /// </summary>
    public class GUIMonoNoviceGuideChapterReward : _AALBasicUIWndMono
    {
        public GUIMonoItemReceiveGrid monoReceiveGrid;
        public GameObject btnClose;
        [TransManually]
        public Text txtChapter;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_NoviceGuideChapterReward"; } }
    }
}
