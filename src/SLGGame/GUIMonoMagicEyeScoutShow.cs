/*
 * Declares only the constant path and object name strings for this window.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoMagicEyeScoutShow : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_MagicEyeScoutShow"; } }
    }
}
