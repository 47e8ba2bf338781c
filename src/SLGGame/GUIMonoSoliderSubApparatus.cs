/*
 * References for an apparatus sub-panel: an item list, speed, cancel and free buttons, a time
 * slider with name and time texts, and an empty-state object.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSoliderSubApparatus : _AALBasicUIWndMono
    {
        public List<GUIMonoApparatusItem> itemlist;

        public GameObject speedBtn;
        public GameObject cancelBtn;
        public GameObject freeBtn;
        public Slider timeSld;
        public Text nameTxt;
        public Text timeTxt;

        public GameObject nullGo;
    }
}
