/*
 * Binds the guild gift window: one-key delete and receive buttons, VIP tips, and normal and rare
 * toggles with red-dot markers. It also holds an experience bar with a max state, and a chest with
 * closed and open images and a count.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuildGift : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_GuildGift"; } }

        public GameObject btnClose;
        public GameObject btnOneKeyDel;
        public GameObject btnOneKeyReceive;
        public GameObject goNoramlVipTips;
        public GameObject goRareVipTips;

        public Toggle togNormal;
        public Toggle togRare;
        public Text txtLevel;
        public Slider slider;
        public Text txtCurExp;
        public Text txtTarExp;
        public GameObject goExp;
        public GameObject goExpMax;

        public Text txtChestName;
        public Image imgChestClose;
        public Image imgChestOpen;
        public GameObject btnChest;
        public Text txtCount;
        public GameObject goCount;

        /// <summary>
        /// Two fields share the grid type; one is named for normal gifts.
        /// </summary>
        public GUIMonoGuildGiftGrid monoGuildGiftNormalGrid;
        public GUIMonoGuildGiftGrid monoGuildGiftGrid;
        public GameObject goNormalRed;
        public GameObject goRareRed;
        
        /// <summary>
        /// Fly effect endpoints; GUIMonoGuildGiftItem declares its own flyExpTargetGo as well.
        /// </summary>
        public GameObject flyExpItemGo;
        public GameObject flyExpTargetGo;
    }
}
