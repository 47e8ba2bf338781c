/*
 * Holds the view references for the novice chapter window: a task container, a receive grid, and
 * the chapter, title, description and progress texts. It also has the claim button with its
 * not-reached and already-claimed markers, and a chapter reward item view together with goParent.
 * assetPath and objName locate the window to load.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 新手章节任务界面：章节任务列表、进度与章节奖励
    /// </summary>
    public class GUIMonoNoviceGuideChapter : _AALBasicUIWndMono
    {
        public GUIMonoTaskListNewContainer monoTaskContainer;
        public GUIMonoItemReceiveGrid monoReceiveGrid;
        public GameObject btnClose;
        public GameObject btnRec;
        [TransManually]
        public Text txtChapter;
        [TransManually]
        public Text txtTitle;
        [TransManually]
        public Text txtDec;
        [TransManually]
        public Text txtProcess;
        public GameObject goUnReach;
        public GameObject goHasRec;
        public GUIMonoBackpackItem monoItemReward;
        public GameObject goParent;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_NoviceGuideChapter"; } }
    }
}
