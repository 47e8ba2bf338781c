/*
 * Grid item for one hospital entry: icon, frame, name and count texts, a progress slider, and
 * minus and add buttons under a parent object.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiMonoHospitalGridItem : _TALUGUIMonoGridItem
    {
        public Image itemIcon;
        public Image itemFrame;
        public Text itemName;
        public Text itemNum;
        public Slider progressSlider;

        public GameObject parentGo;
        public GameObject minusBtn;
        public GameObject addBtn;
    }
}
