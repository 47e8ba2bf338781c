/*
 * Describes the Win_WallHp window: durability and recovery texts, original and real recovery and
 * time texts, progress text and slider, gold text, a wall description, time, speed and max groups,
 * and close, speed and immediate buttons.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoWallHp : _AALBasicUIWndMono
    {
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
                return "Win_WallHp";
            }
        }

        public Text durableTxt;
        public Text recoverPerTxt;
        public Text originalRecoverTxt;
        public Text realRecoverTxt;
        public Text progressTxt;
        public Text goldTxt;
        public Text orginTime;
        public Text realTime;
        public Text wallDesc;
        /// <summary>
        /// progressSilder and progressTxt are separate widgets, and nothing here keeps them in
        /// step.
        /// </summary>
        public Slider progressSilder;
        public GameObject timeGo;
        public GameObject closeBtn;
        public GameObject speedBtn;
        public GameObject immediatelyBtn;
        public GameObject speedGo;
        public GameObject maxGo;
    }
}
