/*
 * Attribute view window: an attribute block with a parent object, up and down markers, and a power
 * object with its text, plus its path and object name.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoRuneAttributeView  : GarvaFen._AALBasicUIWndMono
    {
        public GUIMonoAttribute attrMono;
        public GameObject goParent;
        public GameObject goUp;
        public GameObject goDown;
        public GameObject goPower;
        public Text txtPower;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_RuneActivated"; } }

    }
}
