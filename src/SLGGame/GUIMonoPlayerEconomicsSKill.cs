/*
 * Holds lordNumTxt with its icon, a reset button object, a reset effect image and a list of
 * GUIMonoScienceItem entries, along with static asset path and object name strings.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoPlayerEconomicsSKill : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_PlayerEconomicsSKill"; } }

        public Text lordNumTxt;
        public Image lordIcon;
        public GameObject resetBtn;
        public Image resetEffect;
        public List<GUIMonoScienceItem> monoItemlist;
    }
}
