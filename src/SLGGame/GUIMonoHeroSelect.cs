/*
 * Widget references for the hero select window: the btnClosed button and the grid of
 * GUIMonoHeroSelectItem cells.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroSelect : _AALBasicUIWndMono
    {
        public static string objName => "Win_HeroSelect";
        public static string assetPath => "ui/ui_game";

        public GameObject btnClosed;
        public GUIMonoHeroSelectGrid heroSelectGrid;

    }
}
