/*
 * Holds the references for the king window: close, announce, personal title and guild title
 * buttons, a city state label, and a remaining time group with its label. The static properties
 * return its fixed asset path and object name.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoKing : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GameObject btnAnnounce;
        public GameObject btnPersonalTitle;
        public GameObject btnGuildTitle;
        public Text txtCityState;
        public GameObject goRemainTime;
        public Text txtRemainTime;
        /// <summary>
        /// Two groups: one for a shown player (icon, name, guild) and one for the case with no
        /// king.
        /// </summary>
        public GameObject goPlayerInfo;
        public GameObject goNoking;
        public Image imgIcon;
        public Text txtName;
        public Text txtGuild;

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_King";
            }
        }
    }
}
