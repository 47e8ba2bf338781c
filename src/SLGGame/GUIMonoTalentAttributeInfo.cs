/*
 * Holds references to a root object and name and content text labels.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoTalentAttributeInfo : _AALBasicUIWndMono
    {
        public GameObject rootGo;
        public Text contentTxt;
        public Text nameTxt;
    }
}
