/*
 * Holds one resource cost entry: an icon, an amount text and its parent object.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSoliderCostRes : _AALBasicUIWndMono
    {
        public Image resIcon;
        public Text resNum;
        public GameObject parentGo;
    }
}
