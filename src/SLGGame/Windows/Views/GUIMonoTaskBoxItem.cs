/*
 * Holds the view references for one activity reward box: click button, closed and opened box
 * images, achieved marker and activity text. It has no load path because it sits inside the task
 * window's list.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 任务活跃度宝箱
    /// </summary>
    public class GUIMonoTaskBoxItem : _AALBasicUIWndMono
    {
        public GameObject btnClick;
        public GameObject goUnopenBox;
        public GameObject goOpenedBox;
        public GameObject goAchieve;
        [TransManually]
        public Text txtActivity;
    }
}
