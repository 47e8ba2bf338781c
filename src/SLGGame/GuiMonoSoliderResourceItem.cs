/*
 * Holds one resource item's icon, amount text, parent object and add button, plus trueGo and
 * falseGo as two separate objects.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiMonoSoliderResourceItem:_AALBasicUIWndMono
    {
        public Image icon;
        public Text num;

        public GameObject parentGo;

        public GameObject addBtn;

        public GameObject trueGo;
        public GameObject falseGo;
    }
}
