/*
 * Binds the rule window's close button and its title and content texts, with constant path and
 * name strings.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoRule : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_Rule"; } }

        public GameObject btnClose;
        public Text txtTitle;
        public Text txtContent;
    }
}
