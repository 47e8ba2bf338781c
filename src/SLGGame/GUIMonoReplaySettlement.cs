/*
 * Holds the Inspector references for the replay settlement window. It has a result tip, win and
 * lose icons, and buttons to quit, play again or open the statistics.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    //回放结算
    public class GUIMonoReplaySettlement : _AALBasicUIWndMono
    {
        public GameObject goTip;     //回放结果提示
        public GameObject goWin;     //胜利图标
        public GameObject goLose;    //失败图标

        public GameObject btnQuit;       //退出
        public GameObject btnPlayback;   //播放
        public GameObject btnStatistics;      //数据统计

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
                return "Win_ReplaySettlement";
            }
        }

    }
}
