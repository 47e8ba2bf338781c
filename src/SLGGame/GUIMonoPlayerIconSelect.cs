/*
 * Holds a GUIMonoPlayerIconSelectGird of selectable icons, close and confirm button objects, and
 * constant asset path and object name strings as static properties.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoPlayerIconSelect : _AALBasicUIWndMono
    {
        public GUIMonoPlayerIconSelectGird gird;
        public GameObject closeBtn;
        public GameObject comfirmBtn;
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_PlayerIconSelect"; } }
    }
}
