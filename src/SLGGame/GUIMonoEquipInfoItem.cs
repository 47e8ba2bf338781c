/*
 * Extends the item cell with wear markers for self and other, a selection frame and a red icon,
 * adding fields only.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace SLGGame
{
    public class GUIMonoEquipInfoItem :GUIMonoBackpackItem
    {
        public GameObject goWear;
        public GameObject goSelfWear;
        public GameObject goOtherWear;
        public GameObject goSelectFrame;

        public GameObject goRedIcon;
    }
}
