/*
 * Widget references for one hero icon grid cell: select button and highlight, nested icon, style
 * and camp images, power text and red icon.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroIconListItem : _TALUGUIMonoGridItem
    {
        public GameObject btnSelect;
        public GameObject goSelect;
        public GUIMonoHeroIconItem monoHeroIconItem;
        public Image imgStyle;
        public Image imgCamp;
        public Text txtPower;
        public GameObject goRedIcon;
    }
}
