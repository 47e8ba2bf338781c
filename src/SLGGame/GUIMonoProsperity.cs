/*
 * Holds the references for a prosperity view: a progress slider, recovery texts and objects, a
 * sub-window with its own close button, cost, buy and fireTipGo objects, and a list of tip texts.
 * Static properties return constant asset path and object name strings.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoProsperity : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_Prosperity"; } }

        public Slider progressSlider;
        public Text prosperityTxt;
        public Text recoverySpeedTxt;
        public Text recoveryTimeTxt;
        public Text recoveryDiamodTxt;
        public GameObject recoveryTimeGo;
        public GameObject perSubWndGo;
        public GameObject costDiamondGo;
        public GameObject perBtn;
        public GameObject perCloseBtn;
        public GameObject buyBtn;
        public GameObject closeBtn;
        public GameObject fireTipGo;
        /// <summary>
        /// The current and target blocks each pair a value text with a Per text for the total,
        /// build and science values, twelve fields in all.
        /// </summary>
        public Text currentTxt;
        public Text currentPerTxt;
        public Text currentBuildTxt;
        public Text currentBuildPerTxt;
        public Text currentScienceTxt;
        public Text currentSciencePerTxt;
        public Text targetTxt;
        public Text targetPerTxt;
        public Text targetBuildTxt;
        public Text targetBuildPerTxt;
        public Text targetScienceTxt;
        public Text targetSciencePerTxt;

        /// <summary>
        /// The tips are held in a list rather than fixed fields, so their number follows whatever
        /// is assigned.
        /// </summary>
        public List<Text> tipsTxt;
    }
}
