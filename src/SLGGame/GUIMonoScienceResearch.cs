/*
 * Holds the references of the science research window: close and details buttons, the shared icon
 * and description parts, an upgrade grid, and three [Serializable] groups. The groups cover an
 * upgrade under way, an upgrade ready to start, and its times. Each group carries its own
 * parentGo, and the first two also carry a parentFunGo, so each block can be reached as a whole.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoScienceResearch : GarvaFen._AALBasicUIWndMono {
		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}

		public static string objName {
			get {
				return "Win_ScienceResearch";
			}
		}

		public GameObject closeBtn;
		public GameObject detailsBtn;

		public GUIMonoScienceResearchIcon icon;
		public GUIMonoScienceResearchDesc desc;

		/// <summary>
		/// This is the same grid type the building windows use.
		/// </summary>
		public GuiMonoBuildingUpgradeGrid upgradeGird;

		[Serializable]
		public class ScienceUpgradeInfo {

			public GameObject parentGo;
			public GameObject parentFunGo;
			public Text timeTxt;
			public Text currentLevel;
			public Text nextLevel;
			public Text scienceNameTxt;
			public Slider upgradeSlider;
			public GameObject cancelBtn;
			public GameObject speedBtn;
			public GameObject freeBtn;
			public GameObject helpBtn;
		}
		public ScienceUpgradeInfo upgradeInfo;

		[Serializable]
		public class ScienceReadyUpgradeInfo {
			public Text goldTxt;
			public GameObject parentGo;
			public GameObject parentFunGo;
			public GameObject gradeInstantlyBtn;
			public GameObject upgradeBtn;
		}
		public ScienceReadyUpgradeInfo readyUpgradeInfo;

		[Serializable]
		public class ScienceTime {
			public Text orginTime;
			public Text realTime;
			public GameObject parentGo;
		}

		public ScienceTime timeGo;

		public GameObject  maxGo;
	}
}
