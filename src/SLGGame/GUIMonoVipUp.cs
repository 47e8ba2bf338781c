/*
 * Holds the VIP-upgrade popup's close and welfare buttons and tip text, and returns its constant
 * asset path and object name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoVipUp : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GameObject btnWelfare;
        public Text txtVipUpTips;

        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_VIPUP"; }
        }
    }
}
