/*
 * Binds the guild city upgrade window: prosperity text, current and next level, army count and
 * army power texts, an upgrade cost and button, and a max-level marker. Three lists hold objects
 * to hide, per-buff rows and next-level addition texts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using GarvaFen;
namespace SLGGame
{
    public partial class GUIMonoGuildCityUpgrade : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_GuildCityUpgrade"; } }

        public GameObject btnClose;
        public Text txtGuildProsperity;
        
        public Text txtCityLevel;
        public Text txtCityNextLevel;
        public Text txtCityArmyNum;
        public Text txtCityArmyNextNum;
        public Text txtCityArmyPower;
        public Text txtCityArmyNextPower;
        public Text txtCostProsperity;
        public GameObject btnUpgrade;

        public GameObject goMaxLevel;

        public List<GameObject> goHideList;

        /// <summary>
        /// Each entry groups a parent object with description and value texts. The nested class is
        /// Serializable, so Unity can store these plain objects in the list.
        /// </summary>
        public List<CityBuffDesc> buffList;

        public List<Text> nextAddList;

        [Serializable]
        public partial class CityBuffDesc
        {
            public GameObject goParent;
            public Text txtCitySkillDesc;
            public Text txtCitySkillValue;
        }
    }
}
