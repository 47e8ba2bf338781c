/*
 * Holds the widgets of a world map selection panel. It has no methods and only exposes references.
 * Fields are grouped by target kind: blank ground, resource points (empty, own, guild member,
 * enemy, gold), monsters, player cities (own, enemy, guild member), and world cities. Each group
 * has a root object, its buttons and its texts. Shared parts sit at the end: root, temp, info and
 * world city info objects, and a rule button. The static name and path are constants that can be
 * read before an instance exists. Code that shows one group would normally hide the others, but
 * that choice is made outside this class.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoWorldMapSelect:GarvaFen._AALBasicUIWndMono
	{
        public static string objName { get { return "Win_WorldMapSelect"; } }
        public static string assetPath { get { return "ui/ui_game"; } }
        /// <summary>
        /// goBlank and goResPoint are the first two roots; goGeneralResPointInfo holds the info
        /// shared by resource points.
        /// </summary>
        public GameObject goBlank;
        public GameObject goResPoint;
        public GameObject goGeneralResPointInfo;

        /// <summary>
        /// One root for each ownership case of a resource point, followed by share, bookmark and
        /// action buttons used across those cases.
        /// </summary>
        public GameObject goResPointEmpty;
        public GameObject goResPointMyMine;
        public GameObject goResPointGuildMember;
        public GameObject goResPointEnemy;
        public GameObject goResPointGold;
        public GameObject btnShare;
        public GameObject btnBookmark;
        public GameObject btnWorldCityShare;
        public GameObject btnWorldCityBookmark;
        public GameObject btnMove;
        public GameObject btnView;
        public GameObject btnGather;
        public GameObject goResDetail;
        public Text txtResDetail;
        public GameObject goResProgress;
        public Slider sldResProgress;
        public Text txtResProgress;
        public GameObject btnViewMine;
        public GameObject btnCallBack;
        public GameObject btnViewGuild;
        public GameObject btnViewEnemy;
        public GameObject btnViewResource;
        public GameObject btnAttack;
        public GameObject btnGoldView;
        public GameObject btnGoldGather;
        public GameObject goGuildSpeed;
        public Text txtResourceName;
        public Text txtLevel;
        public Text txtResNum;
        public Text txtResTime;
        public Text txtResCity;
        public Text txtResOwner;


        /// <summary>
        /// Tooltip only changes the text shown in the Unity inspector; it has no effect at run
        /// time.
        /// </summary>
        [Tooltip("普通资源占领者")]
        public GameObject goResOccupy;

        [Tooltip("金矿占领相关")]
        public GameObject goResGold;

        public Text txtResGoldTeamNum; //goResGold

        public Image imgResGoldGuild; //goResGold
        public Text txtResGoldGuild; //goResGold
        public Text txtPos;
        public Image imgResIcon;
        public Image imgResHeadIcon;

        /// <summary>
        /// Monster group: view and attack buttons, a Transform root, name, level, count,
        /// description and power texts, an icon, and an item receive grid.
        /// </summary>
        public GameObject goMob;
        public GameObject btnViewMob;
        public GameObject btnAttackMob;
        public Transform goMobRoot;
        public Text txtMobName;
        public Text txtMobLv;
        public Text txtMobTimes;
        public Image imgMobIcon;
        public Text txtMobDes;
        public Text txtMobPower;
        public GUIMonoItemReceiveGrid itemReceiveGrid;

        /// <summary>
        /// Player city group root and icon; the self, enemy and guild member sub-roots below each
        /// carry their own buttons.
        /// </summary>
        public GameObject goPlayerCity;
        public Image imgPlayerIcon;

        public GameObject goPlayerCitySelf;
        public GameObject btnHome;
        public GameObject btnGarrisionInfo;

        public GameObject goPlayerCityEnemy;

        public GameObject btnEnemyView;
        public GameObject btnInvestigation;
        public GameObject btnEnemyAttack;

        public GameObject goPlayerCityGuildMember;
        public GameObject btnViewCityGuildMember;
        public GameObject btnGarrisonCityGuildMember;
        public GameObject btnCallBackCityGuildMember;

        /// <summary>
        /// World city group: buttons and texts, a GUIMonoWorldMapGrid, wall and prosperity sliders,
        /// skill icons, top-three texts, and visit objects with normal and double variants.
        /// </summary>
        public GameObject goWorldCity;
        public GameObject btnWorldCityView;
        public GameObject btnWorldCityAttack;
        public GameObject btnWorldCityGarrison;
        public GameObject btnWorldCityCallBack;
        public GameObject btnWorldCityAward;
        public GameObject btnTitle;
        public GUIMonoWorldMapGrid worldMapGrid;
        public Text txtWorldCityPos;
        public Text txtWorldCityName;
        public Text txtWorldCityLv;
        public Slider sliderSubWallDurable;
        public Text txtSubWallDurable;
        public Text txtPowerValue;
        public Text txtBelongGuild;
        public GameObject goOpenTip;
        public Text txtOpenTip;
        public List<GUIMonoSubSkillIcon> citySkillList;
        public Text txtGuildTop;
        public Text txtWallTop;
        public Text txtKillTop;
        public GameObject btnWorldCityReward;
        public GameObject btnWorldCityRank;
        public Slider sldProsperity;
        public Text txtProsperity;
        public Text txtGuildName;
        public Text txtPlayerName;
        public Text txtPower;
        public GameObject visitBtn;
        public GameObject goVisitNormal;
        public GameObject goVisitDouble;
        public GameObject goMove;

        /// <summary>
        /// Shared containers at the end of the panel; they are not tied to any one target group.
        /// </summary>
        public GameObject goRoot;
        public GameObject goTemp;
        public GameObject goInfo;
        public GameObject goWorldCityInfo;
        public GameObject btnRule;

    }
}
