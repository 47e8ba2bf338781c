/*
 * Holds the Inspector references for the main battle screen. The screen has skip, pause, two speed
 * and auto fight buttons, and a wall HP bar. It covers two skill slots with frame, mask, icon,
 * cooldown text, name, charge effect and button, and hand and auto icons. It also holds both
 * players' names, HP bars with shadow bars, the wave and time texts, a hero item list, each side's
 * halo panel and each side's buff icon list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    //战斗场景
    public class GUIMonoBattleNew : _AALBasicUIWndMono
    {
        public GameObject goBtnList;     //按钮列表

        public GameObject btnSkip;
        public GameObject btnPause;

        /// <summary>
        /// Speed one and speed two are separate buttons, so a caller sets the speed by which of
        /// them is active or pressed.
        /// </summary>
        public GameObject btnSpeedOne;
        public GameObject btnSpeedTwo;

        public GameObject btnAutoFight;

        //墙体
        public GameObject goWallHP;

        public GameObject goSkill1;     //战斗心1
        public GameObject goSkill2;     //战斗心2

        public GameObject btnSkill1;  //战斗心按钮
        public GameObject btnSkill2;

        /// <summary>
        /// The hand and auto icons are separate objects, so the current mode is shown by turning on
        /// one of them.
        /// </summary>
        public GameObject goHandIcon;  //手动图标
        public GameObject goAutoIcon;  //自动图标

        public GameObject goSfxSkill1;    //战斗心聚能光效
        public GameObject goSfxSkill2;    

        //战斗心
        public Image imgSkill1Frame;
        public Image imgSkill2Frame;

        /// <summary>
        /// The mask images sit over the skill icons as separate images from the icons themselves.
        /// </summary>
        public Image imgSkill1Mask;     //战斗心遮罩
        public Image imgSkill2Mask;

        public Image imgSkill1;             //战斗心
        public Image imgSkill2;

        public Text txtSkillCD1;           //战斗心cd
        public Text txtSkillCD2;

        public Text txtSkill1Name;          //战斗心名字
        public Text txtSkill2Name;

        //光环
        public Text txtMyHaloNum;
        public Text txtEnemyNum;

        public Text txtenemyName;           //敌方名
        public Text txtmyName;              //我方名

        public Slider sldWallHp;
        public Slider sldMyHp;              //我方血量
        public Slider sldEnemyHp;           //敌方血量

        /// <summary>
        /// Each side has a second HP slider, the shadow bar, next to its main HP bar.
        /// </summary>
        public Slider sldMyHpShadow;
        public Slider sldEnemyHpShadow;

        public Text txtWave;                //当前波
        public Text txtTime;                //战斗时间

        /// <summary>
        /// The list of hero items; its length is set in the Inspector.
        /// </summary>
        public List<GUIMonoBattleHeroItem> gUIMonoBattleHeroItem;   //战斗界面战斗心列表

        public GUIMonoBattlePlayerHalo myBattlePlayerHalo;         //我方战斗光环
        public GUIMonoBattlePlayerHalo enemyBattlePlayerHalo;      //敌方战斗光环

        /// <summary>
        /// The buff icon lists are per side, so our buffs and the enemy's buffs are filled
        /// separately.
        /// </summary>
        public List<GUIMonoPlayBuffIcon> myBuffIconList;           //我方BuffIcon列表
        public List<GUIMonoPlayBuffIcon> enemyBuffIconList;        //敌方BuffIcon列表

        public static string assetPath
        {
            get
            {
                return "ui/ui_battle";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_BattleNew";
            }
        }

    }
}
