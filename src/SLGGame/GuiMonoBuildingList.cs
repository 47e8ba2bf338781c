/*
 * Holds the references of the building list window. It repeats the level-up window's layout: the
 * info, upgrade, button and ready groups, the max marker and the upgrade grid. It adds a list grid
 * and an upgrade list group with an extend button and per-slot items. Its nested classes share
 * names with those in GUIMonoBuildingUpLevel but are distinct types, so a change to one does not
 * reach the other.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{

	public class GuiMonoBuildingList : GarvaFen._AALBasicUIWndMono {
		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}

		public static string objName {
			get {
				return "Win_BuildingList";
			}
		}
		
		public GameObject closeBtn;

		[Serializable]
		public class BuildingInfo {
			/// <summary>
			/// Only this BuildingInfo has a parentGo; the level-up window's copy lacks it.
			/// </summary>
			public GameObject parentGo;

			public Text buildingName;
			public Text buildingLevel;
			
			public List<Text> propertyTxtName;
			public List<Text> propertyTxt_1;
			public List<Text> propertyTxt_2;
			public List<GameObject> propertyItemGo;
			
			public Text buildingExpTxt;
			public Text prosperityTxt;
			
			public GameObject propertyGo;
			public GameObject expGo;
			public GameObject prosperityGo;
			public Image buildingIcon;
			public GameObject strengthGo;
			public Text strengthTxt;
			public Text strengthUpTxt;
		}
		
		public BuildingInfo info;
		
		[Serializable]
		public class BuildingUpgradeInfo {
			public GameObject parentGo;
			public Text timeTxt;
			public Slider progressSlider;
			public BuildingUpgradeItem upgradeItem;
			public BuildingCreateItem createItem;
		}
		
		public BuildingUpgradeInfo upgradeInfo;
		
		[Serializable]
		public class BuildingUpgradeItem {
			public GameObject parentGo;

			public Text upgradeName;
			public Text currentLevel;
			public Text upgradeLevel;
		}
		
		[Serializable]
		public class BuildingCreateItem {
			public GameObject parentGo;
			
			public Text upgradeName;
			public Text currentLevel;
		}
		
		[Serializable]
		public class BuildingUpgradeFunction {
			public GameObject parentGo;
			public GameObject cancleBtn;
			public GameObject goodsSpeedUpBtn;
			public GameObject helpBtn;
			public GameObject freeBtn;
		}
		public BuildingUpgradeFunction upgradeFunction;
		
		[Serializable]
		public class BuildingReadyUpgradeFunction {
			public Text orginTime;
			public Text realTime;
			public Text goldTxt;
			public GameObject timeGo;
			public GameObject parentGo;
			public GameObject upgradeNowBtn;
			public GameObject upgradeBtn;
		}
		
		public BuildingReadyUpgradeFunction upgradeReadyFunction;
		
		public GameObject maxGo;
		public GameObject upgradeReadyParentGo;
		
		/// <summary>
		/// There are two grids: listGird holds GuiMonoBuildingListItem rows and upgradeGird holds
		/// GuiMonoBuildingUpgradeItem entries, and each grid has its own base class.
		/// </summary>
		public GuiMonoBuildingListGrid listGird;
		public GuiMonoBuildingUpgradeGrid upgradeGird;
		
		[Serializable]
		public class BuildingUpgradeList {
			public GameObject extendBtn;
			public List<BuildingUpgradeListItem> listItem;
		}
		
		public BuildingUpgradeList upgradeList;
		
		/// <summary>
		/// Each slot has a wait object, an upgrade object and a time text. The number of slots is
		/// the length of listItem.
		/// </summary>
		[Serializable]
		public class BuildingUpgradeListItem {
			public GameObject parentGo;
			public GameObject waitGo;
			public GameObject upgradeGo;
			public Text timeTxt;
		}
	}
}
