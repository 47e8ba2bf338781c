/*
 * Holds one apparatus entry's icon, frame, name and level texts, toggle, checkmark and doingGo
 * object, all assigned in the inspector.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoApparatusItem : _AALBasicUIWndMono
    {
        public Image icon;
        public Image frame;
        public GameObject checkmark;
        public GameObject doingGo;
        public Toggle itemToggle;
        public Text nameTxt;
        public Text levelTxt;
    } // class GUIMonoApparatusItem
} // namespace SLGGame
