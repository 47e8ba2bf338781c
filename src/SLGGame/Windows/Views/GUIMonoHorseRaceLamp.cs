/*
 * Holds the view references for the scrolling notice: a mask rect, the tip text moving inside it,
 * and a speed that defaults to 100 but can be set per instance. It also has a load path and object
 * name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 跑马灯：在遮罩内滚动的提示文字
    /// </summary>
    public class GUIMonoHorseRaceLamp : _AALBasicUIWndMono
    {
        public RectTransform maskRect;
        [TransManually]
        public Text txtTips;
        //滚动速度(像素/秒)
        public float speed = 100f;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_HorseRaceLamp"; } }
    }
}
