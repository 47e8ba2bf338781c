using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 滚动列表中的一个任务
    /// </summary>
    public class GUIMonoTaskListNewItem1 : _TALUGUIMonoGridItem
    {
        public Image imgIcon;
        public GameObject goBtn;
        public GameObject btnGoto;
        public GameObject btnReceive;
        [TransManually]
        public Text txtTaskName;
        [TransManually]
        public Text txtTaskDesc;
        [TransManually]
        public Text txtActivity;
        [TransManually]
        public Text txtCompleteness;
        public GameObject btnCompleted;
        public Slider slider;
        public ScrollRect scrollRect;
        public GameObject goSelect;
        public GUIMonoBackpackItem monoItemReward;
        public GameObject goParent;
    }
}
