/*
 * Holds lordNumTxt and needNumTxt with their icons, a research icon, an unlock description, close,
 * info and upgrade buttons, unlock and max state objects, and two GUIMonoTalentAttributeInfo
 * panels.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoPlayerTalentUpgrade : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_PlayerTalentUpgrade"; } }

        public Text lordNumTxt;
        public Text needNumTxt;
        public Image lordIcon;
        public Image needIcon;
        public GUIMonoScienceResearchIcon icon;
        public GUIMonoTalentUnlcokDesc unlockDesc;
        public GameObject closeBtn;
        public GameObject talentInfoBtn;
        public GameObject upgradeBtn;
        public GameObject unlockGo;
        public GameObject maxGo;
        /// <summary>
        /// Both panels share one type, so the current and next entries use the same layout.
        /// </summary>
        public GUIMonoTalentAttributeInfo curInfo;
        public GUIMonoTalentAttributeInfo nextInfo;
    }
}
