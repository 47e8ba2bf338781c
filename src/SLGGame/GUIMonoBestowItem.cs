/*
 * Holds the widgets of one bestow grid cell: icon, name, a select button, and the select and lock
 * objects.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoBestowItem : _TALUGUIMonoGridItem
    {
        public GameObject btnSelect;
        public GameObject goLock;
        public GameObject goSelect;
        public Image imgIcon;
        public Text txtName;
    }
}
