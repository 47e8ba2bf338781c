/*
 * Shop window references: a container of shop rows, five tab toggles with matching icon objects,
 * time and currency displays, refresh controls, and left and right buttons. It also holds tip and
 * count texts and a merchant panel with its own slot list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace SLGGame
{
    public class GUIMonoShop : GarvaFen._AALBasicUIWndMono
    {
        public GUIMonoShopContainer ShopContainerMono;

        public GameObject btnClose;

        /// <summary>
        /// There are five tab toggles (hero, guild, arena, merchantman and mystery), each with a
        /// matching icon object below.
        /// </summary>
        public Toggle tgHero;
        public Toggle tgGuild;
        public Toggle tgArena;
        public Toggle tgMerchantman;
        public Toggle tgMystery;

		public GameObject goHeroRedIcon;
		public GameObject goGuildRedIcon;
		public GameObject goArenaRedIcon;
		public GameObject goMerchantmanIcon;
        public GameObject goMysteryIcon;

        public GameObject goTime;
        public Text txtTime;

        public GameObject goCurrency;

        public Image imgCurrency;
        public Text txtCurrency;
        public GameObject btnCurrency;

        public GameObject goRefresh;

        /// <summary>
        /// The refresh button has three cost marks, named free, item and diamond, with refresh
        /// image and text fields further down.
        /// </summary>
        public GameObject btnRefresh;
        public GameObject goRefreshFree;
        public GameObject goRefreshItem;
        public GameObject goRefreshDiamond;

        public GameObject btnLeft;
        public GameObject btnRight;

        public Text txtRefreshTip;
        public Text txtTimes;

        public Image imgRefresh;
        public Text txtRefresh;
        public Text txtDiaRefresh;

        /// <summary>
        /// Merchant slots are kept here as well as in GUIMonoMerchantman, which has its own list of
        /// the same type.
        /// </summary>
        public GameObject goMerchantman;
        public List<GUIMonoMerchantmanItem> monoMerchantmanItemList;

        public GameObject goTip;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_Shop"; } }
    }
}
