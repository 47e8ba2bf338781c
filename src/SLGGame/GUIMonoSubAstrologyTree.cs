/*
 * References for an astrology-tree sub-panel: a GUIMonoScienceItem list, speed, cancel and free
 * buttons, a time slider, name and time texts, and an empty-state object.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubAstrologyTree : _AALBasicUIWndMono
    {
        public List<GUIMonoScienceItem> monoItemlist;

        public GameObject speedBtn;
        public GameObject cancelBtn;
        public GameObject freeBtn;
        public Slider timeSld;
        public Text nameTxt;
        public Text timeTxt;

        public GameObject nullGo;
    }
}
