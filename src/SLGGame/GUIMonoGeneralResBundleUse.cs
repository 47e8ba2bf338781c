/*
 * Binds the resource bundle use window to its close button and a GUIMonoResBundleUseContainer
 * component, with constant path and name strings.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGeneralResBundleUse : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_GeneralResBundleUse"; } }

        public GameObject btnClose;
        public GUIMonoResBundleUseContainer monoContainer;
    }
}
