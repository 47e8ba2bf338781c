/*
 * Holds the Inspector references for the arena battle details window. The window shows both player
 * names, both results and the total wave count. It also has buttons that switch between specific
 * and simple data, a close button and left and right buttons. Each side's team is a list of
 * GUIMonoArenaHeroDetailsItem cells. Every cell carries two panels, goSpecific and goSimple, with
 * a text and a slider for each statistic.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    //竞技场加载详细信息
    public class GUIMonoArenaDetails : _AALBasicUIWndMono
    {
        [TransManually]
        public Text txtMyPlayerName;       //我方玩家名
        [TransManually]
        public Text txtEnemyPlayerName;    //敌方玩家名

        [TransManually]
        public Text txtMyResult;           //我方结果
        [TransManually]
        public Text txtEnemyResult;        //敌方结果

        [TransManually]
        public Text txtWaveNumber;         //总波数

        public GameObject btnSpecificData;  //具体数据
        public GameObject btnSimpleData;    //简要数据
        public GameObject btnClosed;        //关闭

        public GameObject btnLeft;          //左滑动
        public GameObject btnRight;         //右滑动

        //整个队伍的六个元素(卡牌具体信息)
        [TransManually]
        public List<GUIMonoArenaHeroDetailsItem> MyArenaHeroDetailsItem;

        [TransManually]
        public List<GUIMonoArenaHeroDetailsItem> EnemyArenaHeroDetailsItem;

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_ArenaDetails";
            }
        }
    }
    /// <summary>
    /// 每个格子类
    /// </summary>
    public class GUIMonoArenaHeroDetailsItem : _AALBasicUIWndMono
    {
        public GUIMonoHeroIconItem heroIconItem;

        /// <summary>
        /// goSpecific and goSimple are the two panels that the specific and simple data buttons
        /// switch between.
        /// </summary>
        public GameObject goSpecific;       //具体数据
        public GameObject goSimple;         //简单数据

        /// <summary>
        /// Attack, cure and damage taken each get a text and a slider in the specific panel.
        /// </summary>
        public Text txtSpecificAtk;         //武将攻击力
        public Slider sldSpecificAtk;       //战斗心武将攻击力
        public Text txtSpecificCure;       
        public Slider sldSpecificCure;    
        public Text txtSpecificBeHurt;    
        public Slider sldSpecificBeHurt;  

        /// <summary>
        /// The simple panel splits each of the three statistics into two parts, again as a text
        /// plus a slider.
        /// </summary>
        public Text txtSimpleAtkSkill;       //简单物理攻击重击数比率
        public Slider sldSimpleAtkSkill;
        public Text txtSimpleAtkNormal;       //简单物理攻击伤害比率
        public Slider sldSimpleAtkNormal;

        public Text txtSimpleCureCure;       //简单治疗治疗数比率
        public Slider sldSimpleCureCure;
        public Text txtSimpleCureShield;       //简单治疗回血比率
        public Slider sldSimpleCureShield;

        public Text txtSimpleBeHurtMagic;         //简单承受伤害魔法伤害比率
        public Slider sldSimpleBeHurtMagic;
        public Text txtSimpleBeHurtPhysics;         //简单承受伤害物理伤害比率
        public Slider sldSimpleBeHurtPhysics;
    }
}
