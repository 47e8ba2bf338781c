/*
 * One wall row with progress text, progress slider and enter button, used three times by
 * GUIMonoBuildingWall.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubBuildingWallItem : _AALBasicUIWndMono
    {
        public Text progressTxt;
        public Slider progressSlider;
        public GameObject enterBtn;
    }
}
