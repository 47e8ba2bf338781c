/*
 * Holds the Inspector references for one hero slot in the battle screen. The slot has a skill
 * button, a head icon and frame, HP and SP sliders, and an object that shows the skill.
 */
using UnityEngine;
using UnityEngine.UI;
using SLGBattle;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoBattleHeroItem : _AALBasicUIWndMono
    {

        public GameObject btnHeroSkill;         //战斗心按钮

        public Image imgHeroIcon;                  //战斗心头像

        public Image imgHeroFrame;                  //战斗心框架

        public Slider sldHp;
        public Slider sldSp;

        public GameObject goSkillShow;         //技能展示
    }
}
