/*
 * Binds the first hero acquisition window: a hero raw image and containers, skill info and hero
 * preview subcomponents, and an effect parent. It also holds an Animation together with a clip
 * name stored as a plain string.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoFirstAcquisitionHero : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_FirstAcquisitionHero"; } }

        public GameObject btnClose;
        public RawImage imgHeroAvatar;
        public GameObject goHero;
        public GameObject goHeroInfo;
        public GUIMonoSubHeroDetailInfo monoSkillInfo;
        public GUIMonoSubHeroPreview monoHero;
        public GameObject goEffectParent;
        public Animation wndAnimation;
        public string showAniName;
    }
}
