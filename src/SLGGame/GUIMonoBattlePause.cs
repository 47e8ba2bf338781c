/*
 * Holds the Inspector references for the battle pause window. The window has only a back button
 * and a quit button, plus the asset path and object name used to find it.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    //战斗暂停
    public class GUIMonoBattlePause : _AALBasicUIWndMono
    {
        public GameObject btnBack;     //返回

        public GameObject btnQuit;     //退出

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
                return "Win_BattlePause";
            }
        }

    }
}
