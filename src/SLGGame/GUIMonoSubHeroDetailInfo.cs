/*
 * Holds the references for the hero detail panel. It has four stat labels, an active skill and a
 * list of passive skill items with skill text labels, a fate section with toggles and matching
 * labels, and six evaluation images.
 */
namespace SLGGame
{
    using GarvaFen;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoSubHeroDetailInfo : _AALBasicUIWndMono
    {
        public Text txtStrength;
        public Text txtIntellect;
        public Text txtPhysique;
        public Text txtCharm;
        public GUIMonoSubSkillItem monoActiveSkill;
        /// <summary>
        /// Passive skill slots in list order; the count comes from the assigned list.
        /// </summary>
        public List<GUIMonoSubSkillItem> monoPassiveSkill;
        public Text txtSkillType;
        public Text txtSkillLevel;
        public Text txtSkillName;
        public Text txtSkillDesc;
        public GameObject goNoFate;
        public GameObject goFate;
        /// <summary>
        /// Fate toggles and labels are separate lists, so code that pairs them by index relies on
        /// both having the same order and length.
        /// </summary>
        public List<Toggle> togListFate;
        public List<Text> txtListFate;
        public Text txtFateCondition;
        public Text txtFateBuff;
        public Image imgEvaluateAtk;
        public Image imgEvaluateDef;
        public Image imgEvaluateAux;
        public Image imgEvaluateStrategy;
        public Image imgEvaluateInterior;
        public Image imgEvaluateCharm;
    }
}
