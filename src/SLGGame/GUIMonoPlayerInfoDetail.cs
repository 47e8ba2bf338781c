/*
 * Groups a detailed player view's references into three [Serializable] nested classes for
 * interior, player and military data. It then holds one instance of each alongside buttons,
 * red-point objects, a GUIMonoSubTitleIcon and the rank icon images. Static properties return
 * constant asset path and object name strings.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using Entitas;

namespace SLGGame
{
    public class GUIMonoPlayerInfoDetail : _AALBasicUIWndMono
    {
        /// <summary>
        /// Unity's serializer skips fields whose type is a plain class without [Serializable], so
        /// these groups would not be stored inline without the attribute.
        /// </summary>
        [Serializable]
        public class InteriorItem
        {
            public Text prosperityTxt;
            public Text cityLevelTxt;
            public Text strengthTxt;
            public GameObject strengthBtn;
        }

        /// <summary>
        /// This is the largest group, covering identity texts, the head icon, the experience slider
        /// and four button objects.
        /// </summary>
        [Serializable]
        public class PlayerInfoItem
        {
            public Text vipTxt;
            public Image vipIcon;
            public Text nameTxt;
            public Text expLevelTxt;
            public Text expTxt;
            public Text cityPositionTxt;
            public Text corpsNameTxt;
            public Text txtPlayerID;
            public Image headIcon;
            public Slider expSlider;
            public GameObject changeNameBtn;
            public GameObject changeIconBtn;
            public GameObject rankBtn;
            public GameObject settingBtn;
        }

        [Serializable]
        public class MilitaryItem
        {
            public Text powerTxt;
            public Text featsTxt;
            public Text militaryRankTxt;
            public GameObject militaryRankBtn;
        }

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_PlayerInfoDetail"; } }
        public GameObject closeBtn;
        public InteriorItem iteriorItem;
        public PlayerInfoItem playerInfoItem;
        /// <summary>
        /// The military rank icon images sit at the top level, outside MilitaryItem, unlike the
        /// rank text and button.
        /// </summary>
        public MilitaryItem militaryItem;
        public GameObject attributeLookBtn;
        public GameObject talentBtn;
        public GameObject talentRedPoint;
        public GameObject helpBtn;
        public GameObject goSetUpRedPoint;
        public GUIMonoSubTitleIcon monoTitleIcon;
        public Image militaryRankIconImg;
        public Image militaryRankIconBgImg;
    }
}
