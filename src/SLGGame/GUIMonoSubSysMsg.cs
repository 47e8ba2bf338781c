/*
 * Binds a system message strip: a mask rect, a message text and a speed that defaults to 200.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoSubSysMsg : _AALBasicUIWndMono
    {
        public float speed = 200f;
        public RectTransform maskRect;
        public Text txtMsg;
    }
}
