/*
 * Holds references to the widgets of the hero attribute detail window: a scroll view, a hero icon,
 * style and camp images, one Text per stat, and six evaluation images. It declares no methods, so
 * every field is assigned and read from outside this class.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroAttributeDetai : _AALBasicUIWndMono
    {
        /// <summary>
        /// objName and assetPath return the same literal on every read; the assetPath value is the
        /// same one every other window here returns.
        /// </summary>
        public static string objName => "Win_HeroAttributeDetai";
        public static string assetPath => "ui/ui_game";

        //-- 该组件提供的属性
        public GameObject btnClose;
        public ScrollRect scroll;
        public GUIMonoHeroIconItem monoHeroItem;
        public Image imgStyle;
        public Image imgCamp;
        public Text txtStrength;
        public Text txtPolitics;
        public Text txtPhysique;
        public Text txtCharm;
        /// <summary>
        /// txtTroopsNum and txtPhysicsAtk share a line but are two separate fields.
        /// </summary>
        public Text txtTroopsNum; public Text txtPhysicsAtk;
        public Text txtPhysicsDef;
        public Text txtMagicAtk;
        public Text txtMagicDef;
        public Text txtCritAtk;
        public Text txtCritResistAtk;
        public Text txtPercision;
        public Text txtDodgeEffect;
        public Text txtAnger;
        public Text txtSkillDmgBounus;
        public Text txtSkillDmgReduction;
        public Text txtNormalAtkDmgBounus;
        public Text txtNormalAtkDmgReduction;
        public Text txtPhysDmgBounus;
        public Text txtPhysDmgReduction;
        public Text txtMagicDmgBounus;
        public Text txtMagicDmgReduction;
        public Text txtFinalDmgBounus;
        public Text txtFinalDmgReduction;
        /// <summary>
        /// The six evaluation images are separate from the Text stat fields above.
        /// </summary>
        public Image imgEvaluateAtk;
        public Image imgEvaluateDef;
        public Image imgEvaluateAux;
        public Image imgEvaluateStrategy;
        public Image imgEvaluateInterior;
        public Image imgEvaluateCharm;
    }
}
