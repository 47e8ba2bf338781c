/*
 * Holds one attribute row's icon, name text, value text and parent object.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSoliderAttribute : _AALBasicUIWndMono
    {
        public Image attributeIcon;
        public Text attributeNameTxt;
        public Text attributeTxt;
        public GameObject parentGo;
    }
}
