/*
 * One gift entry, a grid item rather than a basic window: experience text, clear and receive
 * buttons, a received marker, a backpack item view and a fly target.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuildGiftItem : _TALUGUIMonoGridItem
    {
        public Text txtExp;

        public GameObject btnClear;
        public GameObject btnReceive;

        public GameObject goReceive;
        public GUIMonoBackpackItem monoItem;

        public GameObject flyExpTargetGo;
    }
}
