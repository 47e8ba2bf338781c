/*
 * One source entry: a click button, a lock object, an icon and a name text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubSourceItem : GarvaFen._AALBasicUIWndMono
    {
        public GameObject btnClick;
        public GameObject goLock;
        public Image imgIcon;
        public Text txtName;
    }
}
