/*
 * References for a barrack sub-panel: barrack group items, a count text, cancel and speed buttons,
 * soldier name and count texts, a time text and slider, and empty-state and function roots.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubBarrack : _AALBasicUIWndMono
    {
        public List<GUIMonoBarrackGroupItem> barrackGroupItemList;

        public GameObject parentGo;
        public Text numTxt;
        public GameObject cancelBtn;
        public GameObject speedBtn;
        public Text soldernameTxt;
        public Text solderNumTxt;
        public Text timeTxt;
        public Slider timeSld;

        public GameObject nullGo;
        public GameObject funGo;
    }
}
