/*
 * Describes the Win_AstrologyLevelMax window: a close button plus the same icon and description
 * widget types that Win_AstrologyResearch uses, without its upgrade, time or cost groups.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoAstrologyLevelMax : _AALBasicUIWndMono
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
                return "Win_AstrologyLevelMax";
            }
        }

        public GameObject closeBtn;
        public GUIMonoScienceResearchIcon icon;
        public GUIMonoAstrologyResearchDesc desc;
    } // class GUIMonoAstrologyLevelMax
} // namespace SLGGame
