/*
 * Widget references for the hero list window: horizontal army tabs, vertical camp tabs, a hero
 * icon grid and a manual grid, and the btnHeroList and btnHeroManual buttons.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroListNew : _AALBasicUIWndMono
    {
        public static string objName => "Win_HeroList";
        public static string assetPath => "ui/ui_game";

        public GameObject btnClose;
        public List<GUIMonoSubHeroArmyTab> monoTabHorizontalList;
        public List<GUIMonoSubHeroCampTab> monoTabVerticalList;
        public GUIMonoHeroIconListGrid monoHeroGrid;
        public GUIMonoHeroManualListGrid monoHeroManualGrid;
        public GameObject btnHeroList;
        public GameObject btnHeroManual;
    }
}
