/*
 * Holds the view references for one Road to Conquest task entry: an integer refId, icon, title,
 * reward item views, the select, go, reach and received buttons, and the mask, red-dot and
 * selected markers. It carries fields only, with no behaviour.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 征服之路的一个任务：图标、标题、奖励与前往/领取按钮
    /// </summary>
    public class GUIMonoActivityRoadToConquestItem : _AALBasicUIWndMono
    {
        public int refId;
        public Image icon;
        public List<GUIMonoBackpackItem> monoRewardItem;
        public GameObject btnSelect;
        public GameObject btnGo;
        public GameObject btnReach;
        [TransManually]
        public Text txtTitle;
        public GameObject btnReceived;
        public GameObject goMask;
        public GameObject goRed;
        public GameObject goSelected;
    }
}
