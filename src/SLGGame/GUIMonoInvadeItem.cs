/*
 * Holds one invade grid cell: icon, level and name texts, start and end buttons with their texts,
 * a view button, a time slider and text, and invade and spied-on objects.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoInvadeItem : _TALUGUIMonoGridItem
    {
        public GameObject btnEnd;
        public GameObject btnStart;
        public GameObject btnView;
        public GameObject goInvade;
        public GameObject goSpiedOn;
        public Image imgIcon;
        public Slider sldTime;
        public Text txtEnd;
        public Text txtLv;
        public Text txtName;
        public Text txtStart;
        public Text txtTime;
    }
}
