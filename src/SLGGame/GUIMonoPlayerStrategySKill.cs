/*
 * Mirrors the five fields of GUIMonoPlayerEconomicsSKill but has no static asset path or object
 * name. GUIMonoPlayerSKill.strategySKill holds it.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoPlayerStrategySKill:_AALBasicUIWndMono
    {
        public Text lordNumTxt;
        public Image lordIcon;
        public GameObject resetBtn;
        public Image resetEffect;
        public List<GUIMonoScienceItem> monoItemlist;
    }
}
