/*
 * Binds one city row: city name, guild name, position text and a position button.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuildCityBuffInfoItem : _AALBasicUIWndMono
    {
        public Text txtCityName;
        public Text txtGuildName;
        public Text txtCityPos;
        public GameObject btnCityPos;
    }
}
