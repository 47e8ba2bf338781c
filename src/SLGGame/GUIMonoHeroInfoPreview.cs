/*
 * Widget references for the hero info preview window: star objects, avatar, style and camp
 * visuals, name, stage and three stat texts, one active and a list of passive skill items, and
 * left, right and produce buttons.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroInfoPreview : _AALBasicUIWndMono
    {
        public static string objName => "Win_HeroInfoPreview";
        /// <summary>
        /// These return the same values as GUIMonoHeroInfoPreviewNEW's objName and assetPath.
        /// </summary>
        public static string assetPath => "ui/ui_game";

        public GameObject btnClose;
        public List<GameObject> goStars;
        public GameObject goAvatar;
        public Image imgStyle;
        public Image imgCamp;
        public Text txtCamp;
        public GameObject btnCamp;
        public GameObject goTxtCamp;
        public Text txtName;
        public Text txtHeroStage;
        public Text txtStrength;
        public Text txtIntellect;
        public Text txtPhysique;
        public GUIMonoSubSkillItem monoActiveSkill;
        public List<GUIMonoSubSkillItem> monoPassiveSkill;
        public GameObject btnLeft;
        public GameObject btnRight;
        public GameObject btnProduce;
    }
}
