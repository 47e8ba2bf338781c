/*
 * Holds the references for one leaderboard grid row: rank image and text, player image or guild
 * flag, name, level, tip, self marker, view button, background and title icon.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine.UI;

    public class GUIMonoLeaderBoardItem : _TALUGUIMonoGridItem
    {
        public Image imgRank;
        public Text txtRank;
        public Image imgPlayer;
        public GUIMonoSubGuildFlag monoGuildFlag;
        public Text txtName;
        public Text txtLevel;
        public Text txtTip;
        /// <summary>
        /// Marker object for the viewing player's own row.
        /// </summary>
        public UnityEngine.GameObject goSelf;
        public UnityEngine.GameObject btnView;
        public Image imgBg;
        public GUIMonoSubTitleIcon monoTitleIcon;
    }
}
