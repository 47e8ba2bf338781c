/*
 * Holds one reward row: a number text and a list of backpack items.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoWangchengContentionRewardsItem:GarvaFen._AALBasicUIWndMono
	{
        public List<GUIMonoBackpackItem> itemList;
        public Text txtNo;
	}
}
