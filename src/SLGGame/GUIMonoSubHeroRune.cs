/*
 * Widget references for the rune panel in two groups: level, exp slider, power, view-attribute
 * button, a GUIMonoRuneView and a hero show object; then the upgrade controls with one-step and
 * quick buttons, exp and level texts, and an effect object.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubHeroRune : _AALBasicUIWndMono
    {
        //-- 该组件所属 ui 的属性
        public Text txtLevel;
        public Slider sliderExp;
        public Text txtPower;
        public GameObject btnViewAttribute;
        public GUIMonoRuneView monoRuneView;
        public GameObject goHeroShow;
        //-- 该组件提供的属性
        public GameObject goUpgrade;
        public GameObject btnUpgradeOne;
        public GameObject btnUpgradeQuick;
        public Text txtCurExp;
        public Text txtUpgradeOne;
        public Text txtUpgradeQuick;
        public Text txtMaxLvl;
        public Text txtQuickLvl;
        public Text txtOneLvl;
        public GameObject goEffect;
    }
}
