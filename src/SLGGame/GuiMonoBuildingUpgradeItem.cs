/*
 * Holds one upgrade condition entry in a [Serializable] ConditionItem: an icon, description and
 * time texts, enough and not-enough markers, and four action buttons.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoBuildingUpgradeItem : GarvaFen._TALUGUIMonoGridItem {
		[Serializable]
		public class ConditionItem {
			public GameObject parentGo;
			public Image icon;
			public Text upgradeDes;
			public Text updgrageTime;
			public GameObject notEnoughIcon;
			public GameObject enoughIcon;
			public GameObject speedBtn;
			public GameObject freeBtn;
			public GameObject JumpBtn;
			public GameObject buyBtn;
		}

		public ConditionItem conditionItem;
	}
}
