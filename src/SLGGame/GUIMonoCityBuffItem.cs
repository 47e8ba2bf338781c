/*
 * Binds one city buff entry: skill icon, name and value texts, a click target and a text object.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoCityBuffItem : _AALBasicUIWndMono
    {
        public Image imgSkillIcon;
        public Text txtSkillName;
        public Text txtSkillValue;
        public GameObject btnClickBuff;
        public GameObject goText;
    }
}
