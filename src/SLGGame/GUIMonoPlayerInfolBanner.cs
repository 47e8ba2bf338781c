/*
 * Holds a text and a button for each of five resources (gold, diamond, energy, war token and
 * hunting token), plus static asset path and object name strings.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoPlayerInfolBanner : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_PlayerInfolBanner"; } }

        public Text goldTxt;
        public Text diamondTxt;
        public Text energyTxt;
        public Text warTokenTxt;
        public Text HuntingTokenTxt;

        public GameObject goldBtn;
        public GameObject diamondBtn;
        public GameObject energyBtn;
        public GameObject warTokenBtn;
        public GameObject HuntingTokenBtn;
    }
}
