/*
 * Holds a world grid window: close button, title texts, a list of city cells, and grid, guild and
 * army texts. It also holds a garrison count with a player row list and two prefab objects.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoWorldGridInfo:GarvaFen._AALBasicUIWndMono
	{
        public static string objName { get { return "Win_WorldGridInfo"; } }
        public static string assetPath { get { return "ui/ui_game"; } }
        public GameObject btnClose;
        public Text txtTitleName;
        public Text txtTitleLv;
        public List<GUIMonoWorldGridCityInfo> monoCityList;
        public Text txtGridName;
        public Text txtGuildName;
        public Text txtArmyNum;
        public Text txtArmyPower;
        public Text txtGarrisonNum;
        public List<GUIMonoWorldGridGarrisonPlayerInfo> monoGarrisonPlayerList;
        /// <summary>
        /// Two separate prefab objects are held here; which one is shown is decided outside this
        /// class.
        /// </summary>
        public GameObject goPrefab4;
        public GameObject goPrefab5;

    }
}
