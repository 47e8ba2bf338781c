/*
 * Holds the resource banner's inspector references and returns its constant asset path and object
 * name. Each of six resources has a text and a button, and the window carries one Animation.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiMonoResources : _AALBasicUIWndMono
    {
        public Text goldTxt;
        public Text diamondTxt;
        public Text woodTxt;
        public Text stoneTxt;
        public Text ironTxt;
        public Text grainTxt;
        public GameObject goldBtn;
        public GameObject diamondBtn;
        public GameObject woodBtn;
        public GameObject stoneBtn;
        public GameObject ironBtn;
        public GameObject grainBtn;
        /// <summary>
        /// Only wood, stone, iron and grain have a slider; gold and diamond have just a text and a
        /// button.
        /// </summary>
        public Slider sliderWood;
        public Slider sliderStone;
        public Slider sliderIron;
        public Slider sliderGrain;
        /// <summary>
        /// The max markers exist for the same four slider resources.
        /// </summary>
        public GameObject goMaxWood;

        public GameObject goMaxStone;
        public GameObject goMaxIron;
        public GameObject goMaxGrain;

        public Animation aniWnd;

        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_GeneralBanner"; }
        }

    }
}
