/*
 * Widget references for the hero level upgrade window: hero icon, current and after level texts,
 * owned and cost texts, a needed-level text, reduce, add, max and upgrade buttons, and
 * txtUpgradeLevel.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroUpgradeLevel : _AALBasicUIWndMono
    {
        public static string objName => "Win_HeroUpgradeLevel";
        public static string assetPath => "ui/ui_game";

        public GameObject btnClose;
        public GUIMonoHeroIconItem monoHeroIcon;
        public Text txtCurLevel;
        public Text txtAfterLevel;
        public Text txtOwnerExpStive;
        public Text txtCostExpStive;
        public Text txtNeedUpgradeLevel;
        public GameObject btnReduce;
        public GameObject btnAdd;
        public GameObject btnUpgradeMax;
        public GameObject btnUpgrade;
        public Text txtUpgradeLevel;
    }
}
