/*
 * Holds the view references for one task entry built on the grid item base: icon, name,
 * description, activity and completeness texts, and a progress slider. It also has goto, receive
 * and completed buttons with the goBtn group, a selection marker, a scroll rect, and a reward item
 * view with goParent.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 一个任务：图标、名称、描述、进度、奖励与前往/领取按钮（滚动列表中的格子 GUIMonoTaskListNewItem1 也是它）
    /// </summary>
    public class GUIMonoTaskListNewItem : _TALUGUIMonoGridItem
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
