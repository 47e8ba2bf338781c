/*
 * Holds the references for the leaderboard window: a grid of rows, a detail panel, a close button,
 * and category toggles grouped under player, guild and arena toggle objects. Tip labels sit above
 * the values. The static properties return its fixed asset path and object name.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoLeaderBoard : _AALBasicUIWndMono
    {
        public GUIMonoLeaderBoardGrid LeaderBoardGridMono;
        public GUIMonoLeaderBoardDetail LeaderBoardDetail;
        public GameObject btnClose;
        /// <summary>
        /// Nine category toggles; this class only holds them and does not group or link them.
        /// </summary>
        public Toggle tgPerson;
        public Toggle tgGuild;
        public Toggle tgArena;
        public Toggle tgTopPower;
        public Toggle tgRank;
        public Toggle tgDonate;
        public Toggle tgGuildPower;
        public Toggle tgGuildForce;
        public Toggle tgBronzeArena;
        /// <summary>
        /// Parent objects for the player, guild and arena toggle groups.
        /// </summary>
        public GameObject goPlayerToggle;
        public GameObject goGuildToggle;
        public GameObject goArenaToggle;
        public Text txtInfoTip;
        public Text txtValueTip;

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
                return "Win_LeaderBoard";
            }
        }
    }
}
