/*
 * Describes the Win_BuildingApparatus window: apparatus entries, speed and cancel buttons, a time
 * slider with name and time texts, nullGo and a close button.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoBuildingApparatus : _AALBasicUIWndMono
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
                return "Win_BuildingApparatus";
            }
        }
        /// <summary>
        /// itemlist is not created or filled in this class, so its length is whatever the prefab
        /// holds.
        /// </summary>
        public List<GUIMonoApparatusItem> itemlist;
        public GameObject speedBtn;
        public GameObject cancelBtn;
        public Slider timeSld;
        public Text nameTxt;
        public Text timeTxt;
        public GameObject nullGo;
        public GameObject closeBtn;
    } // class GUIMonoBuildingApparatus
} // namespace SLGGame
