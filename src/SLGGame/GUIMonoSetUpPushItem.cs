/*
 * Holds one push setting row: an info label and an On/Off toggle pair.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoSetUpPushItem : _AALBasicUIWndMono
    {
        public Text txtInfo;
        public Toggle tgOn;
        public Toggle tgOff;
    }
}
