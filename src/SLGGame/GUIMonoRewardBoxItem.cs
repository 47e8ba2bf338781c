/*
 * Reward box slot: unopened and opened box objects, a condition text, an achieved marker and a
 * click button.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace SLGGame
{
    public class GUIMonoRewardBoxItem : GarvaFen._AALBasicUIWndMono
    {
        public GameObject goUnopenBox;
        public GameObject goOpenedBox;
        public Text txtCondition;
        public GameObject goAchieve;
        public GameObject btnClick;
    }
}
