/*
 * Holds one science entry's lock text, enter button, lock and working roots, tagged with an
 * EnumScienceType value set in the inspector.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubScience : _AALBasicUIWndMono
    {
        public Text lockTxt;
        public GameObject enterBtn;
        public GameObject lockGo;
        public GameObject workingGo;

        public EnumScienceType scienceType;
    }
}
