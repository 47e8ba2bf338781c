/*
 * Binds the siege victory window's single TextAmend tip, plus its constant path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoVictoryInSiege : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_VictoryInSiege"; } }

        public TextAmend txtTip;
    }
}
