/*
 * Holds a ranking window with separate reward and rank sections, a title text, and item lists for
 * each. rewardLimit is a count kept with the lists and is not read here.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoWangchengContentionRanks:GarvaFen._AALBasicUIWndMono
	{
        public static string objName { get { return "Win_WangchengContentionRanks"; } }
        public static string assetPath { get { return "ui/ui_game"; } }
        public GameObject btnClose;
        public GameObject goReward;
        public GameObject goRank;
        public Text txtTitle;
        /// <summary>
        /// Starts at 5 for each new instance; a value stored in serialized data replaces it on
        /// load.
        /// </summary>
        public int rewardLimit = 5;
        public List<GUIMonoWangchengContentionRewardsItem> rewardsList;
        public List<GUIMonoWangchengContentionRanksItem> rankList;

    }
}
