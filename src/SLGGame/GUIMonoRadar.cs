/*
 * Holds the widgets of a radar window: a grid of entries, three category toggles, a tip text, and
 * a settings panel. The settings panel has sort toggles and separate monster and resource
 * sections. Each section has a show-all toggle and a list of further toggles. No logic is declared
 * here.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoRadar:GarvaFen._AALBasicUIWndMono
	{
        public static string objName { get { return "Win_Radar"; } }
        public static string assetPath { get { return "ui/ui_game"; } }

        public GameObject btnClose;
        public GameObject btnSortSetting;
        public GUIMonoRadarGrid radarContainer;
        public Toggle tgMonster;
        public Toggle tgResource;
        public Toggle tgPlayer;
        public Text lblTip;

        public GameObject radarSetting;
        public ScrollRect scrollRect;
        public GameObject btnSettingClose;


        public Toggle tgSortNative;
        public Toggle tgSortInverted;

        public GameObject MonsterSetting;
        public GameObject ResourceSetting;

        /// <summary>
        /// The show-all toggle sits beside a list of per-type toggles; the list's length is
        /// whatever is assigned, possibly empty.
        /// </summary>
        public Toggle tgShowAllMonster;
        public List<Toggle> tgShowOtherMonster;

        public Toggle tgShowAllResource;
        public List<Toggle> tgShowOtherResource;
	}
}
