/*
 * Widget references for the star-up success window: close button, star objects, a RawImage avatar,
 * and the GUIMonoSubHeroPerStarGrows and GUIMonoSubHeroPerSkillGrows panels.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroUpStarSuccess : _AALBasicUIWndMono
    {
        public static string objName => "Win_HeroUpStarSuccess";
        public static string assetPath => "ui/ui_game";
        public GameObject btnClose;
        public List<GameObject> goStars;
        public RawImage imgHeroAvatar;
        public GUIMonoSubHeroPerStarGrows monoStarGrows;
        public GUIMonoSubHeroPerSkillGrows monoSkillGrows;
    }
}
