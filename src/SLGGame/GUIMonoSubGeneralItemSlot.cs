/*
 * An item slot made of an item cell, a sign button, a select marker and a click button.
 */
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoSubGeneralItemSlot :GarvaFen._AALBasicUIWndMono
    {
        public GameObject btnItemSign;
        public GameObject goItemSelect;
        public GUIMonoBackpackItem monoItem;

        public GameObject btnClick;
    }
}
