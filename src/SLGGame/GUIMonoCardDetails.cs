/*
 * Holds the references for a card details window: a view button, a backpack item display, a
 * background object, and number, detail, army, clamp and end labels. The static properties return
 * fixed asset path and object name strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoCardDetails : _AALBasicUIWndMono
    {
        public GameObject btnView;
        public GUIMonoBackpackItem monoItem;
        public GameObject goBg;
        public Text txtNum;
        public Text txtDetail;
        public Text txtArmy;
        public Text txtClamp;
        public Text txtEnd;
        /// <summary>
        /// Attribute labels in list order; the list holds whatever was assigned, so code that
        /// indexes it has to stay within Count.
        /// </summary>
        public List<Text> attrList;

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
                return "Win_CardDetails";
            }
        }
    }
}
