/*
 * Holds UI references for a treasure building window. These cover forging progress (a slider, name
 * and time texts, and a forging object) and buttons for forge, cancel, accelerate, free, upgrade
 * and view. Static properties return constant asset path and object name strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoBuildingTreasure : _AALBasicUIWndMono
    {
        public GameObject btnAccelerate;
        public GameObject btnCancelForge;
        public GameObject btnClose;
        public GameObject btnFree;
        public GameObject btnForge;
        public GameObject btnUpgrade;
        public GameObject btnView;
        public GameObject goRedIcon;
        public GameObject goTreasureForging;
        public UnityEngine.UI.Slider sliderProgress;
        public UnityEngine.UI.Text txtForgeName;
        public UnityEngine.UI.Text txtForgeTime;
        public UnityEngine.UI.Text txtTreasure;

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_BuildingTreasure";
            }
        }
    }
}
