/*
 * Holds references to one small city marker's image, texts and objects; it declares fields only
 * and no logic, so other code fills and drives them.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoMiniCity : GarvaFen._AALBasicUIWndMono
    {
        public Image imgCity;
        public Text lblName;
        public Text lblLv;
        public GameObject btnCity;
        public GameObject goName;
        public GameObject goExt;
        public Text txtGuild;
        public Image imgIcon;
        public GameObject goBattle;
        public GameObject goBg;
        public GameObject goGuildBg;
    }
}
