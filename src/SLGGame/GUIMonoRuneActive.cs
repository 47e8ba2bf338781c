/*
 * Rune activation window: an item cell with two attribute name-value text pairs, two condition
 * item cells, and active and close buttons with an active text, plus its path and object name.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoRuneActive : GarvaFen._AALBasicUIWndMono
    {
        public GUIMonoBackpackItem runeActiveItemMono;
        public Text txtAttrNameOne;
        public Text txtAttrValueOne;
        public Text txtAttrNameTwo;
        public Text txtAttrValueTwo;

        /// <summary>
        /// Each condition item has its own produce button and count text, and the second count text
        /// is named txtCountrTwo.
        /// </summary>
        public GUIMonoBackpackItem condRuneActiveItemOne;
        public GameObject btnItemOneProduce;
        public Text txtCountOne;

        public GUIMonoBackpackItem condRuneActiveItemTwo;
        public GameObject btnItemTwoProduce;
        public Text txtCountrTwo;

        public GameObject btnActive;
        public Text txtActive;
        public GameObject btnClose;
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_HeroAscendCost"; } }
    }
}
