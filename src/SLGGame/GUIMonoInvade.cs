/*
 * Holds a close button and an invade grid reference for a window, plus static properties that
 * return constant asset path and object name strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using XLua;

    public class GUIMonoInvade : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GUIMonoInvadeGrid InvadeGridMono;

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_Invade";
            }
        }
    }
}
