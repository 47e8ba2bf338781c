/*
 * Binds the guild daily goals window to its goals container component, a close button and a
 * get-reward button.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuildDailyGoals : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_GuildDailyGoals"; } }

        public GUIMonoGuildDailyGoalsContainer GuildDailyGoalsContainerMono;
        public GameObject btnClose;
        public GameObject btnGetRereward;
    }
}
