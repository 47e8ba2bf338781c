/*
 * Holds UI references for the treasure forge window. These cover forging state (time, progress
 * slider, and cancel, accelerate and free buttons), artifact selection and material item views,
 * skill info, stars, attributes, and gold cost texts. Static properties return constant asset path
 * and object name strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoBuildingTreasureForge : _AALBasicUIWndMono
    {
        public GameObject btnAccelerate;
        public GameObject btnCancel;
        public GameObject btnClose;
        public GameObject btnFree;
        public GameObject btnForge;
        public GameObject btnProduce;
        public GameObject btnSkillDetail;
        public GameObject btnUpgrade;
        public GameObject goBtn;
        public GameObject goForgeTime;
        public GameObject goSelectArtifact;
        public GameObject goSkillImg;
        public GameObject goSkillInfo;
        public List<GameObject> goStars;
        public GameObject goUpgrade;
        public GameObject goUpgradeAddition;
        /// <summary>
        /// The artifact choices, the crafting materials, the single item and the upgrade item all
        /// use GUIMonoBackpackItem views.
        /// </summary>
        public List<GUIMonoBackpackItem> monoArtifactList;
        public GUIMonoBackpackItem monoItem;
        public List<GUIMonoBackpackItem> monoMaterialItemList;
        public List<GUIMonoSubEquipSkillInfo> monoSkillInfoList;
        /// <summary>
        /// Attribute views come in two lists, current and per-level, the same pair of names that
        /// GUIMonoSubArtifactDetail carries.
        /// </summary>
        public List<GUIMonoAttribute> monoAttrList;
        public List<GUIMonoAttribute> monoAttrPerLevelList;
        public GUIMonoBackpackItem monoUpgradeItem;
        public Text txtCostGold;
        public Text txtForgeName;
        public Text txtForgeTime;
        public Text txtGold;
        public Text txtName;
        public Text txtTime;
        public Text txtTitle;
        public Text txtUpgradeSkillInfo;
        public Text txtWearOn;
        public UnityEngine.UI.Slider sliderProgress;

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
                return "Win_BuildingTreasureForge";
            }
        }
    }
}
