/*
 * Declares no fields of its own, only the constant path and object name strings.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoBlankMask : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_BlankMask"; } }
    }
}
