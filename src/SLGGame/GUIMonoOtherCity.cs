/*
 * Exposes constant asset path and object name strings as static properties, and holds a close
 * button object and a player name text.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoOtherCity : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_OtherCity"; } }
        public GameObject closeBtn;
        public Text playerNameTxt;
    }
}
