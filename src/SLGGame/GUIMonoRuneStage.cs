/*
 * Stage upgrade window: current and next stage texts, an item cell with two attribute name-value
 * pairs, and a gold cost cell with button and count. It also holds a tips text and upgrade and
 * close buttons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoRuneStage : GarvaFen._AALBasicUIWndMono
    {
        public Text txtCurStage;
        public Text txtNextStage;

        public GUIMonoBackpackItem runeActiveItemMono;
        public Text txtAttrNameOne;
        public Text txtAttrValueOne;
        public Text txtAttrNameTwo;
        public Text txtAttrValueTwo;

        public GUIMonoBackpackItem condGold;
        public GameObject btnGold;
        public Text txtGoldCount;

        public Text txtTips;

        public GameObject btnUpgrade;

        public GameObject btnClose;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_HeroAscendUp"; } }
    }
}
