/*
 * Holds the references for the leaderboard detail panel: a player block with image, name, level
 * and rank, a guild block with flag, name, level and rank, plus a tip label and a go-to button.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoLeaderBoardDetail : _AALBasicUIWndMono
    {
        public GameObject goPlayer;
        public Image imgPlayer;
        public Text txtName;
        public Text txtLevel;
        public Text txtRank;
        public GameObject goGuild;
        public GUIMonoSubGuildFlag monoGuildFlag;
        public Text txtGuildName;
        public Text txtGuildLevel;
        public Text txtGuildRank;
        public Text txtTip;
        public GameObject btnGoTo;
    }
}
