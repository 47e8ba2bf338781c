/*
 * Holds a gold resource view window: a close button, a guild image, texts for count, guild name,
 * remaining amount and time, and a list of player rows of type GUIMonoSubResPlayerInfo.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoResourceGoldViewInfo:GarvaFen._AALBasicUIWndMono
	{
        public static string objName { get { return "Win_ResourceGoldViewInfo"; } }
        public static string assetPath { get { return "ui/ui_game"; } }
        public GameObject btnClose;
        public Image imgGuild;
        public Text txtNum;
        public Text txtGuildName;
        public Text txtRemainNum;
        public Text txtRemainTime;
        public List<GUIMonoSubResPlayerInfo> resPlayerInfoList;
    }
}
