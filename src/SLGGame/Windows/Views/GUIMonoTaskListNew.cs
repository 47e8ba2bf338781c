/*
 * Holds the view references for the task window, which two toggles split into mainline and
 * activity pages, each with its own container and red dot. The mainline page also has a scrolling
 * grid. The activity page has the activity text, slider, reset time and a list of reward boxes.
 * Three single task entries (recommend, receive and monoTaskNewItem) and a reward item view under
 * goReward round it out. assetPath and objName locate the window to load.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 任务界面：主线与活跃分页、推荐任务、活跃度宝箱
    /// </summary>
    public class GUIMonoTaskListNew : _AALBasicUIWndMono
    {
        public GUIMonoTaskListNewItem monoRecommendTask;
        public GUIMonoTaskListNewItem monoReceiveTask;
        public GUIMonoTaskListNewContainer monoTaskMainlineContainer;
        public GUIMonoTaskListNewContainer monoTaskActivityContainer;
        public List<GUIMonoTaskBoxItem> monoRewardItemList;
        public GUIMonoTaskListNewGrid monoTaskMainlineGrid;
        public GameObject goActivity;
        public GameObject goMainline;
        public GameObject btnClose;
        public Toggle togMainLine;
        public Toggle togActivity;
        public GUIMonoTaskListNewItem monoTaskNewItem;
        public GameObject goMainlineRed;
        public GUIMonoBackpackItem monoRewardItem;
        public GameObject goReward;
        public GameObject goActivityRed;
        [TransManually]
        public Text txtActivity;
        public Slider sliderTask;
        [TransManually]
        public Text txtResetTime;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_TaskListNew"; } }
    }
}
