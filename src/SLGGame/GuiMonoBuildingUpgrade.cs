/*
 * Holds the references of the building upgrade window: name and numbered info texts, an icon, a
 * level slider, progress, time and gold texts, two upgrade buttons and an upgrade grid.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoBuildingUpgrade : GarvaFen._AALBasicUIWndMono {
		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}

		public static string objName {
			get {
				return "Win_BuildingUpgrade";
			}
		}

		public GameObject closeBtn;

		public Text buildingName;
		public Text buildingInfo1;
		public Text buildingInfo2;
		public Text buildingInfo3;
		/// <summary>
		/// Info rows 3 and 4 each have a main text, _0 and _1 texts, and their own parent object.
		/// </summary>
		public Text buildingInfo3_0;
		public Text buildingInfo3_1;
		public Text buildingInfo4;
		public Text buildingInfo4_0;
		public Text buildingInfo4_1;

		public Image buildingIcon;

		public Slider levelSlider;

		public Text levelProgress;
		public Text needTime;
		public Text realTime;
		public Text costGold;

		public GameObject buildingInfoParentGo3;
		public GameObject buildingInfoParentGo4;
		public GameObject upgradeNowBtn;
		public GameObject upgradeBtn;
		public GuiMonoBuildingUpgradeGrid upgradeGird;
	}
}
