/*
 * Bundle-use window references: a container of bundle rows, close and buy-gold buttons, a toggle
 * group, and a panel showing one resource icon with owned and cost texts.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoResBundleUse : GarvaFen._AALBasicUIWndMono
    {
        public GUIMonoResBundleUseContainer ResBundleUseContainerMono;

        public GameObject btnClose;
        public GameObject btnBuyGold;

        public GameObject goToggle;
        /// <summary>
        /// Each resource (gold, wood, stone, iron and grain) has its own toggle and two number
        /// texts, suffixed 1 and 2.
        /// </summary>
        public Toggle tgGold;
        public Text goldNumTxt1;
        public Text goldNumTxt2;

        public Toggle tgWood;
        public Text woodNumTxt1;
        public Text woodNumTxt2;

        public Toggle tgStone;
        public Text stoneNumTxt1;
        public Text stoneNumTxt2;

        public Toggle tgIron;
        public Text ironNumTxt1;
        public Text ironNumTxt2;

        public Toggle tgGrain;
        public Text grainNumTxt1;
        public Text grainNumTxt2;

        public GameObject goShowRes;
        public Image imgIcon;
        public Text txtHaveRes;
        public Text txtCostRes;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_ResBundleUse"; } }
    }
}
