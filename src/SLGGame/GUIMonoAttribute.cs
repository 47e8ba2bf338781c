/*
 * Binds one attribute row: a name text, a value text and an icon image; no static path is
 * declared.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoAttribute : _AALBasicUIWndMono
    { 
        public Text txtAttr;
        public Text txtValue;
        public Image imgAttr;
    }
}
