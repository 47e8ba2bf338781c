/*
 * Holds the view references for the Road to Conquest activity window: its task entry views, close
 * button and description text. assetPath and objName give the bundle and object used to load the
 * window.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 征服之路活动界面：任务项列表与说明
    /// </summary>
    public class GUIMonoActivityRoadToConquest : _AALBasicUIWndMono
    {
        public List<GUIMonoActivityRoadToConquestItem> monoItemList;
        public GameObject btnClose;
        [TransManually]
        public Text txtDesc;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_ActivityRoadToConquest"; } }
    }
}
