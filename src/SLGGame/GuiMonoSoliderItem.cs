/*
 * Grid item for one soldier entry: icon, frame and type images, name and count texts, and button,
 * lock and select objects.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiMonoSoliderItem : _TALUGUIMonoGridItem
    {
        public Image itemIcon;
        public Image itemFrame;
        public Image itemType;
        public Text itemName;
        public Text itemNum;

        public GameObject goBtn;
        public GameObject lockGo;
        public GameObject selectGo;
    }
}
