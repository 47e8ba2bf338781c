/*
 * Grid item for one building row: icon, name, level and state texts, a time text and slider with
 * timeGo, and button and select objects.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiMonoSoliderManageItem : _TALUGUIMonoGridItem
    {
        public Image buildingIcon;
        public Text buildingName;
        public Text level;
        public Text buildingStateDes;

        public Text timeTxt;
        public Slider timePorgress;
        public GameObject timeGo;

        public GameObject itemBtn;
        public GameObject itemSelect;
    }
}
