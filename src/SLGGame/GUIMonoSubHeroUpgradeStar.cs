/*
 * Holds the references for the hero star upgrade panel: a current and a next value text for each
 * stat, two material requirement slots, and star and skill growth subpanels. Unlike the standalone
 * windows, it has no static asset path or object name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubHeroUpgradeStar : GarvaFen._AALBasicUIWndMono
    {
        public GameObject goAtkArrow;
        public GameObject goFarmArrow;
        public GameObject goAtkMax;
        public GameObject goFarmMax;
        public GameObject btnUpgradeStar;
        /// <summary>
        /// Each stat has a Cur and a Next text, showing its value before and after the upgrade side
        /// by side.
        /// </summary>
        public Text txtAtkCurLv;
        public Text txtAtkNextLv;
        public Text txtFarmCurLv;
        public Text txtFarmNextLv;
        public Text txtCurCrit;
        public Text txtNextCrit;
        public Text txtCurPercision;
        public Text txtNextPercision;
        public Text txtCurCritResist;
        public Text txtNextCritResist;
        public Text txtCurDodge;
        public Text txtNextDodge;
        public Text txtCurAnger;
        public Text txtNextAnger;
        public Text txtCurTroops;
        public Text txtNextTroops;

        /// <summary>
        /// goUpgrade and goUpgradeMax are two alternate views, one for a hero that can still
        /// upgrade and one for the top state.
        /// </summary>
        public GameObject goUpgrade;
        public GameObject goUpgradeMax;
        /// <summary>
        /// Two requirement slots, index 0 and 1, each with a button, an item display and a
        /// needed-count text.
        /// </summary>
        public GameObject btnCondition0;
        public GUIMonoBackpackItem monoPackItem0;
        public Text txtNeedNum0;
        public GameObject btnCondition1;
        public GUIMonoBackpackItem monoPackItem1;
        public Text txtNeedNum1;
        public GameObject btnStarGrows;
        public GameObject btnSkillGrows;
        public GUIMonoSubHeroPerStarGrows monoStarGrows;
        public GUIMonoSubHeroPerSkillGrows monoSkillGrows;
        public GameObject btnCloseUpgradeStar;
        public GameObject btnUpgradeStarNext;
        public GameObject goUpgradeStar;
        /// <summary>
        /// A second star and skill growth pair, separate from monoStarGrows and monoSkillGrows
        /// above, used under goUpgradeStar.
        /// </summary>
        public GUIMonoSubHeroPerStarGrows monoStarGrowsShow;
        public GUIMonoSubHeroPerSkillGrows monoSkillGrowsShow;
        public List<GameObject> goStarList;
    }
}
