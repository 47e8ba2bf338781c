/*
 * Holds the altar result window's references: an item receive grid, an experience text and group,
 * and a sure button. It also has an integral slider with reward chest states that share their
 * names with fields on the altar window. The rest are normal and advanced reel counts, a diamond
 * group, an again button, experience tips, a list of shown objects and a collider button.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using System.Collections.Generic;

namespace SLGGame
{
    public partial class GUIMonoAltarAcquire : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_AltarAcquire"; } }

        public GameObject btnClose;
        public GUIMonoItemReceiveGrid monoGrid;
        public Text txtExpStive;
        public GameObject goExpStive;
        public GameObject btnSure;

        public Slider sliderIntegral;
        public Text txtIntegral;
        public Text txtIntegralLimit;
        public GameObject btnReward;
        public GameObject goUnOpenReward;
        public GameObject goOpenedReward;

        public GameObject goNormalReel;
        public Text txtNormalReel;
        public GameObject goAdvanceReel;
        public Text txtAdvanceReel;

        public GameObject goDiamond;
        public Text txtDiamond;

        public GameObject btnAgain;
        public GameObject goExpTips;

        public List<GameObject> goListShow;

        public GameObject btnCollider;
    }
}
