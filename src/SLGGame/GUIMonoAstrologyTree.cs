/*
 * Describes the Win_AstrologyTree window: a close button and a list of GUIMonoScienceItem nodes.
 * The list's order and size come only from the inspector.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoAstrologyTree : _AALBasicUIWndMono
    {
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
                return "Win_AstrologyTree";
            }
        }

        public GameObject closeBtn;
        public List<GUIMonoScienceItem> monoItemlist;
    }
}
