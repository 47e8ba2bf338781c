/*
 * Groups the Win_AstrologyResearch window widgets: close and details buttons, an icon, a
 * description, an upgrade grid and maxGo. Three serializable sub-groups hold the upgrade texts,
 * slider and buttons, the ready state's gold text and upgrade buttons, and the original and real
 * time texts.
 */
using GarvaFen;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoAstrologyResearch : _AALBasicUIWndMono
	{
		public static string assetPath
		{
			get
			{
				return "ui/ui_game";
			}
		}

		public static string objName
		{
			get
			{
				return "Win_AstrologyResearch";
			}
		}

		public GameObject closeBtn;
		public GameObject detailsBtn;
		public GUIMonoScienceResearchIcon icon;
		public GUIMonoAstrologyResearchDesc desc;
		/// <summary>
		/// upgradeGird reuses the GuiMonoBuildingUpgradeGrid type rather than an astrology-specific
		/// grid.
		/// </summary>
		public GuiMonoBuildingUpgradeGrid upgradeGird;
		public AstrologyUpgradeInfo upgradeInfo;
		public AstrologyReadyUpgradeInfo readyUpgradeInfo;
		public AstrologyTime timeGo;
		public GameObject maxGo;

		/// <summary>
		/// Nested [Serializable] classes let the inspector show each group as a foldout under this
		/// component.
		/// </summary>
		[Serializable]
		public class AstrologyUpgradeInfo
		{
			/// <summary>
			/// parentGo and parentFunGo appear in both this group and the ready group, so each
			/// group has its own pair of containers.
			/// </summary>
			public GameObject parentGo;
			public GameObject parentFunGo;
			public Text timeTxt;
			public Text currentLevel;
			public Text nextLevel;
			public Text upgradeNameTxt;
			public Slider upgradeSlider;
			public GameObject cancelBtn;

			public GameObject speedBtn;
			public GameObject freeBtn;
			public GameObject helpBtn;
		}

		[Serializable]
		public class AstrologyReadyUpgradeInfo
		{
			public Text goldTxt;
			public GameObject parentGo;
			public GameObject parentFunGo;
			public GameObject gradeInstantlyBtn;
			public GameObject upgradeBtn;
		}

		[Serializable]
		public class AstrologyTime
		{
			public Text orginTime;
			public Text realTime;
			public GameObject parentGo;
		}
	} // class GUIMonoAstrologyResearch
} // namespace SLGGame
