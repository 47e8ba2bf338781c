/*
 * Holds the references of the building level-up window: an info block, an in-progress upgrade
 * block, button groups for a running and a ready upgrade, a max marker and an upgrade grid. It has
 * no methods. The nested [Serializable] classes only group widgets so that each block is one
 * field. GuiMonoBuildingList declares nested classes with the same names and fields, but they are
 * separate types, so values cannot be assigned from one to the other.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoBuildingUpLevel : GarvaFen._AALBasicUIWndMono{
		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}
		
		public static string objName {
			get {
				return "Win_BuildingUpLevel";
			}
		}

		public GameObject closeBtn;

		/// <summary>
		/// The four property lists run side by side: a name text, two value texts and a row object
		/// for each property. Nothing here keeps their lengths equal.
		/// </summary>
		[Serializable]
		public class BuildingInfo {
			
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
		/// This is the same grid type used in the science research, building upgrade and building
		/// list windows.
		/// </summary>
		public GuiMonoBuildingUpgradeGrid upgradeGird;
	}
}
