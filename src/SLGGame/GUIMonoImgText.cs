/*
 * Binds an icon, a value text, a sign marker, a description text and group, and a go button; no
 * static path is declared.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoImgText : _AALBasicUIWndMono
    {
        public Image imgIcon;
        public Text txtValue;
        public GameObject goSign;
        public Text txtDesc;
        public GameObject goDesc;
        public GameObject btnGo;
    }
}
