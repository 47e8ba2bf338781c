/*
 * Holds the widget references of the hero info window: close, left, right and view-attribute
 * buttons, a list of tab toggles, an upgrade-star Animation, and one sub-panel per section. It
 * declares no methods, so code outside this class shows, hides and fills the panels and the three
 * camp backgrounds.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroInfoNEW : _AALBasicUIWndMono
    {
        public static string objName => "Win_HeroInfo";
        public static string assetPath => "ui/ui_game";

        public Text txtExpStive;

        public GameObject btnClose;
        public GameObject btnLeft;
        public GameObject btnRight;
        public GameObject btnViewAttribute;

        /// <summary>
        /// Each GUIMonoHeroInfoTog carries its own HeroInfoTogType next to its Toggle.
        /// </summary>
        public List<GUIMonoHeroInfoTog> togList;

        public GUIMonoSubHeroPreview monoHeroPreview;
        public GUIMonoSubHeroRune monoHeroRune;
        public GUIMonoSubHeroSkillInfo monoHeroSkillInfo;
        public GUIMonoSubHeroUpgradeStar monoHeroUpgradeStar;
        public GUIMonoSubHeroEquip monoHeroEquip;
        public GUIMonoSubHeroArtifact monoHeroArtifact;
        public GUIMonoSubWndHeroFate monoHeroFate;

        public Animation aniUpgradeStar;

        public GameObject goMythCampBg;
        public GameObject goFantasyCampBg;
        public GameObject goHistoryCampBg;
    }
}
