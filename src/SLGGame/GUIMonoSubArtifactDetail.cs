/*
 * Holds UI references for an artifact detail panel that GUIMonoBuildingTreasureUpgradeSelect
 * references. These cover an item view, stars, attribute lists, skill info and images, upgrade
 * skill text and worn-on text. Unlike the windows, it has no asset path or object name properties.
 */
namespace SLGGame
{
    using GarvaFen;
    using System.Collections.Generic;
    using UnityEngine;
    using XLua;

    public class GUIMonoSubArtifactDetail : _AALBasicUIWndMono
    {
        public GameObject btnSkillDetail;
        public GameObject goAttr;
        public GameObject goItem;
        public GameObject goSkillImg;
        public GameObject goSkillInfo;
        public GameObject goUpgradeAddition;
        public GUIMonoBackpackItem monoItem;
        public List<GUIMonoSubEquipSkillInfo> monoSkillInfoList;
        public List<GUIMonoAttribute> monoAttrList;
        public List<GUIMonoAttribute> monoAttrPerLevelList;
        public List<GameObject> goStars;
        public UnityEngine.UI.Text txtUpgradeSkillInfo;
        public UnityEngine.UI.Text txtWearOn;
    }
}
