/*
 * Holds the Inspector references for the battle result window and has no logic of its own. It
 * covers the win and fail images, the quit button, shortcut buttons to other screens, a replay
 * button, and the reward and hero upgrade grids. The static assetPath and objName pair gives the
 * asset path and the object name for this window.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    //战斗结果
    public class DMGGUIMonoBattleResult: _AALBasicUIWndMono
    {
        public GameObject battleQuitBtn;    //战斗结束退出

        //战斗胜利
        public GameObject imagewin;         //胜利图片
        /// <summary>
        /// The win and fail images are separate objects, so a caller shows one result by turning
        /// the matching object on.
        /// </summary>
        public GameObject imagefaild;       //失败图片

        //界面跳转按钮
        public GameObject btnDataStatistics;   // 数据统计
        public GameObject btnIntroduce;  //攻略
        public GameObject btnHero;       //武将界面
        public GameObject btnOrdnance;   //神兵界面
        public GameObject btnCollege;    //书院
        public GameObject btnAstrology;  //星象
        public GameObject btnBarracks;   //军营

        public GameObject btnReplay;    //战斗回放

        public GameObject goScrollItem;       //条目子物体
        public GameObject goLoseApproach;    //失败联系方式
        public GameObject goStarIntroduce;   //星级介绍

        public GUIMonoLevelRewardGrid gUIMonoItemReceiveGrid;   //奖励表
        public GUIMonoHeroUpgradeGrid monoHeroUpgradeGrid;   //武将升级表
        public List<GameObject> goStartList;
        public Animator AnimatorCrown;

        /// <summary>
        /// Static, so the path can be read without an instance of the window.
        /// </summary>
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
                return "Win_BattleResult";
            }
        }
    }
}
