/*
 * Holds the widgets of a player info window: action buttons for viewing, mail, block, guild invite
 * and visit, plus texts for name, level, VIP, power, guild, rank and ID. It also holds icon images
 * and a title icon.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoPlayerInfoView:GarvaFen._AALBasicUIWndMono
	{
        /// <summary>
        /// The name and asset path below are static constants, readable without creating the
        /// window.
        /// </summary>
        public static string objName
        {
            get { return "Win_PlayerInfoView"; }
        }
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }
        public GameObject btnClose;
        public GameObject btnViewBaseInfo;
        public GameObject btnMail;
        public GameObject btnBlock;
        public GameObject btnGuildInvite;
        public GameObject visitBtn;
        public Text txtBlock;
        public Text txtPlayerName;
        public Text txtLevel;
        public Text txtVip;
        public Text txtPower;
        public Text txtGuild;
        public Image imgIcon;
        public Image imgVip;
        public Text txtMilitaryRank;
        public Text txtPlayerID;
        public GUIMonoSubTitleIcon monoTitleIcon;
	}
}
