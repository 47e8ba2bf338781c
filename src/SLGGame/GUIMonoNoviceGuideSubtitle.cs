/*
 * Holds only a skip button reference for a guide subtitle window, with static properties that
 * return constant asset path and object name strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using XLua;

    public class GUIMonoNoviceGuideSubtitle : _AALBasicUIWndMono
    {
        public GameObject btnSkip;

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
                return "Win_NoviceGuideSubtitle";
            }
        }
    }
}
