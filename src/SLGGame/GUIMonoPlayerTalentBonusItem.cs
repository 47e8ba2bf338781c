/*
 * Row of GUIMonoPlayerTalentBonusGird, holding level and content texts, a curGo object and two
 * background objects.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoPlayerTalentBonusItem : _TALUGUIMonoGridItem
    {
        public Text levelTxt;
        public Text contextTxt;
        public GameObject curGo;
        public GameObject bg1Go;
        public GameObject bg2Go;
    }
}
