/*
 * Holds one row of the VIP window: a sign image and content text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoVipItem : _AALBasicUIWndMono
    {
        public Image imgSign;
        public Text txtContent;
    }
}
