/*
 * One rune slot's visuals: background and frame images, plus and activated icons, a selection
 * marker, an activated image and two effect objects.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace SLGGame
{
    public class GUIMonoRuneItem : GarvaFen._AALBasicUIWndMono
    {
        public Image iconBg;
        public Image iconFrame;
        public GameObject iconPlus;
        public GameObject iconActivated;
        public GameObject goSelect;
        public GameObject goActivatedImg;
        public GameObject goActivateEffect;
        public GameObject goActivatedEffect;
    }
}
