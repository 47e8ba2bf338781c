/*
 * Holds the references for a leaderboard info popup that has two blocks: player details (image,
 * name, level, VIP level, title, power, guild) and guild details (flag, name, leader, city,
 * members, level, model, announcement). It also has close and send buttons, and static properties
 * that return its fixed asset path and object name.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoLeaderBoardInfo : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        /// <summary>
        /// Root of the player block; its fields follow down to txtPlayerGuild.
        /// </summary>
        public GameObject goPlayer;
        public Image imgPlayer;
        public Text txtPlayerName;
        public Text txtPlayerLv;
        public Text txtPlayerVipLv;
        public Text txtPlayerTitle;
        public Text txtPlayerPower;
        public Text txtPlayerGuild;
        /// <summary>
        /// Root of the guild block; its fields follow down to txtGuildAnnounce.
        /// </summary>
        public GameObject goGuild;
        public GUIMonoSubGuildFlag monoFlag;
        public Text txtGuildName;
        public Text txtGuildLeader;
        public Text txtGuildCity;
        public Text txtGuildMember;
        public Text txtGuildLv;
        public Text txtGuildModel;
        public Text txtGuildAnnounce;
        public GameObject btnSend;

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
                return "Win_LeaderBoardInfo";
            }
        }
    }
}
