/*
 * Binds the city buff detail window: a skill icon, name and description texts, a parent object,
 * and a GUIMonoGuildCityBuffInfoItem reference.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuildCityBuffInfo : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_GuildCityBuffInfo"; } }

        public GameObject btnClose;
        public Image imgSkillIcon;
        public Text txtSkillName;
        public Text txtSkillDesc;
        public GameObject goParent;
        public GUIMonoGuildCityBuffInfoItem monoItem;
    }
}
