/*
 * Holds the references for the main screen window, whose prefab is found under the ui/ui_game path
 * as Win_Main. It declares no methods, so its public fields exist for other code to read when it
 * wires buttons and updates red dots, timers, resource bars, the queue and the task bar. Fields
 * are grouped by screen area, and several groups come as parallel sets, such as one text, image
 * and button per resource.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoMain : GarvaFen._AALBasicUIWndMono
    {
        /// <summary>
        /// assetPath and objName are static, so the prefab can be located before any instance of
        /// this class exists.
        /// </summary>
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_Main"; } }

        public GameObject goNewMailSfx;
        public GameObject goNewMailUI;
        public GameObject btnBuidlingShopBtn;
        public GameObject btnRechargeShop;
        public GameObject btnInvade;
        public GameObject btnHeroInfo;
        public GameObject btnBattleTeam;
        public GameObject btnBackpack;
        public GameObject btnMail;
        public GameObject goMailRedDot;
        public GameObject btnAdventure;
        public GUIMonoMainChat monoMainChat;
        public GameObject btnTask;
        public GameObject btnActivityDaily;
        public GameObject btnActivity;
        public GameObject ActivityBtn100Go;
        public GameObject goActivityRedIcon;
        public GameObject goActivityDailyRedIcon;
        public Text txtMobilizationTime;
        public Text txtStrategiesTime;
        public GameObject btnHome;
        public Text txtTeamManage;
        public GameObject btnCity;
        public GameObject btnBuildingShop;
        public GameObject resource;
        /// <summary>
        /// Each of the five resources has a button, text and image, but only wood, stone, iron and
        /// grain also get a slider and a max marker below, so gold has neither.
        /// </summary>
        public GameObject btnGold;
        public GameObject btnGrain;
        public GameObject btnWood;
        public GameObject btnStone;
        public GameObject btnIron;
        public GameObject btnAddDiamond;
        public Text txtGold;
        public Text txtGrain;
        public Text txtIron;
        public Text txtStone;
        public Text txtWood;
        public Image imgGold;
        public Image imgGrain;
        public Image imgIron;
        public Image imgStone;
        public Image imgWood;
        /// <summary>
        /// Sliders and goMax objects pair up by resource name; when adding a resource, add both so
        /// the pairs stay in step.
        /// </summary>
        public Slider sliderWood;
        public Slider sliderStone;
        public Slider sliderIron;
        public Slider sliderGrain;
        public GameObject goMaxWood;
        public GameObject goMaxStone;
        public GameObject goMaxIron;
        public GameObject goMaxGrain;
        public Image headIcon;
        public GameObject headBtn;
        public GameObject headRedPoint;
        public GameObject btnProsperity;
        public GameObject btnWorldMapBtn;
        public GameObject btnWorldServer;//世界地图按钮
        public GameObject pos;
        /// <summary>
        /// Three separate button references declared on one line; each needs its own assignment.
        /// </summary>
        public GameObject btnCollection, btnMiniMap, btnMap;
        public GameObject goBubble;
        public GameObject btnRadar;
        public Animation aniSearch;
        public GameObject btnBuidling;
        public GameObject btnArmyBuilding;
        public GameObject BtnFocuseOnCastle;
        public GameObject point;
        public GameObject btnGuild;
        public GameObject btnGuildHelp;
        public GameObject btnCapital;
        public Text lbl_PosX;
        public Text lbl_PosY;
        public Text lblDistance;
        public Text txtUpgradeQueue;
        public Text txtArmyUpgradeQueue;
        public Text txtProsperity;
        public Animation aniProsperity;
        public Text txtMailRedDotNum;
        public GameObject btnGoto;//入侵回城按钮
        public GUIMonoPlayerInfo gUIMonoPlayerInfo;
        public GameObject btnBuffShop;
        public GameObject btnLevel;
        public GameObject btnTutorial;
        public GameObject goTask;
        public Button btnTaskBar;
        public GameObject btnGotoTask;
        public GameObject btnMainLine;
        public GameObject btnPlot;
        public GameObject btnTaskReceive;
        public GameObject goTaskGuide;
        public Text txtTaskDesc;

        /// <summary>
        /// Red-dot markers, one per feature entry, held as whole GameObjects rather than as
        /// components.
        /// </summary>
        public GameObject goHeroRedIcon;
        public GameObject goBackpackRedIcon;
        public GameObject goGuildRedIcon;
        public GameObject goShopRedIcon;
        public GameObject goTutorialRedIcon;
        public GameObject goTaskRedIcon;
        public GameObject BuildingShopRedIcon;
        public GameObject goTeamRedIcon;
        public GameObject goDungeonRedIcon;
        public GameObject goHegemonyRedIcon;
        public GameObject goRoadToConquestRed;
        public GameObject rechargeGiftRedIconGo;
        public GameObject goStrengthMaxTip;
        public Animation animaMaxTip;
        public GameObject goForceMaxTip;
        public GameObject goExecutionMaxTip;
        public Text txtInvadeNum;

        public GameObject RechargeGiftBagBtn;

        /// <summary>
        /// The buff shop button has three state objects (safe, shadow, normal) alongside its
        /// countdown text, red point and count text.
        /// </summary>
        public GameObject buffShopSafeGo;
        public GameObject buffShopShadowGo;
        public GameObject buffShopNormalGo;
        public Text buffShopCountDownTxt;
        public GameObject buffShopRedPoint;
        public Text buffShopNumTxt;

        public GameObject goBuffTime;//计时器comp
        //队列
        public GameObject queueBtn;
        public GameObject queueBtnImag1;
        public GameObject queueBtnImag2; 
        public GameObject queueRootGo;

        /// <summary>
        /// One entry per queue slot; queueCountTxt and queueCountGo show the count beside them.
        /// </summary>
        public GuiMonoQueueItem[] queueItemList;
        public Text queueCountTxt;
        public GameObject queueCountGo;

        public Animation animMainUI;

        /// <summary>
        /// Open and close buttons come in pairs, one pair for the upper area and one for the lower
        /// right.
        /// </summary>
        public GameObject btnUpOpen;
        public GameObject btnUpClose;

        public GameObject btnRightDownOpen;
        public GameObject btnRightDownClose;
        //累计在线奖励
        public GameObject onlineRewardBtn;
        public Text onlineRewardTxt;
        public GameObject onlineRewardCanGetGo;
        public GameObject onlineRewardTimeGo;

        public GameObject sevenDayRewardBtn;

        /// <summary>
        /// Two object lists split by view, one for the main city and one for the world map.
        /// </summary>
        public List<GameObject> maincityList;
        public List<GameObject> worldmapList;

        [Tooltip("初始隐藏对象列表")]
        public List<GameObject> initShowList;

        [Tooltip("默认隐藏对象列表")]
        public List<GameObject> defaultHideList;

        //触发礼包
        public GameObject triggerGiftBtn;
        public Text triggerGiftCountDownTxt;
        public GameObject triggerGiftCountDownGo;

        /// <summary>
        /// Shortcut panel: opening it calls HideQueue on the main window and sets
        /// isClickShortcutEntry, and closing it calls ShowQueue, so the panel and the queue are not
        /// shown together through that path.
        /// </summary>
        public GuiMonoMainShortcutEntry ShortcutEntry;

        public GUIMonoSubPushGuild monoPushGuild;

        public GameObject goCenter;
        public GameObject goMoveImg;
        public GameObject btnHideMainUI;
        public GameObject goHideMainUI;
        public GameObject goShowMainUI;
        //征程
        public GameObject btnRoadTodConquest;
    }
}
