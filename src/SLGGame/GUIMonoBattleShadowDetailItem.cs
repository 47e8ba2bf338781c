/*
 * Holds the references for one battle shadow detail row: odd, even and current marker objects,
 * plus level and time labels.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoBattleShadowDetailItem : _AALBasicUIWndMono
    {
        public GameObject goOdd;
        public GameObject goEven;
        public GameObject goCurrent;
        public Text txtLevel;
        public Text txtTime;
    }
}
