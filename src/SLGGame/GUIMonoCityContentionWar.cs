/*
 * Holds UI references for a city contention window with two parallel sets of widgets. The normal
 * set has area tabs, a war grid, a slider with time and city-state texts, and a gift button. The
 * dreamland set has its own grid, slider, time, occupy and tip texts, and gift, king and reward
 * buttons. Static properties return constant strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoCityContentionWar : _AALBasicUIWndMono
    {
        public List<GUIMonoSubHegemonyAreaTab> areaTabList;
        public GameObject btnClose;
        public GameObject btnDreamlandGift;
        public GameObject btnDreamlandKing;
        public GameObject btnDreamlandReward;
        public GameObject btnNormalGift;
        public GameObject btnRule;
        public GameObject goClickTips;
        public GameObject goDreamland;
        public GameObject goNormalInfo;
        public GameObject goSlider;
        public Image imgGuildFlag;
        /// <summary>
        /// Both grids use the GUIMonoCityContentionWarGrid type, so one cell layout serves both the
        /// normal and dreamland lists.
        /// </summary>
        public GUIMonoCityContentionWarGrid monoCityContentionDreamlandGrid;
        public GUIMonoCityContentionWarGrid monoCityContentionWarGrid;
        public Slider slider;
        public Slider sliderDreamland;
        public Text txtDreamlandOccupy;
        public Text txtDreamlandTips;
        public Text txtOpenTips;
        public Text txtSliderCityState;
        public Text txtSliderDreamlandTime;
        public Text txtSliderTime;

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
                return "Win_CityContentionWar";
            }
        }
    }
}
