/*
 * References for a science sub-panel: two parallel sets of queue controls, an empty-state object,
 * a queue count text and a GUIMonoSubScience list.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSoliderSubScience : _AALBasicUIWndMono
    {
        public Text levelTxt;
        public Text nameTxt;
        public Text timeTxt;
        public Slider progressSlider;
        public GameObject cancelBtn;
        public GameObject helpBtn;
        public GameObject freeBtn;
        public GameObject speedBtn;
        public GameObject upgradeGo;

        /// <summary>
        /// This second set mirrors the fields above, each name with a 2 suffix. Code that updates
        /// this set uses these suffixed fields, not the first set's.
        /// </summary>
        public Text levelTxt2;
        public Text nameTxt2;
        public Text timeTxt2;
        public Slider progressSlider2;
        public GameObject cancelBtn2;
        public GameObject helpBtn2;
        public GameObject freeBtn2;
        public GameObject speedBtn2;
        public GameObject upgradeGo2;

        public GameObject nullGo;
        public Text queueNumTxt;

        public List<GUIMonoSubScience> subSciences;
    }
}
