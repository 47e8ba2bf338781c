/*
 * Holds one hero item slot: a sign button, a selection marker, a hero item display and a click
 * button.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;

    public class GUIMonoSubHeroItemSlot : _AALBasicUIWndMono
    {
        public GameObject btnItemSign;
        public GameObject goItemSelect;
        public GUIMonoHeroSelectNewItem monoItem;
        public GameObject btnClick;
    }
}
