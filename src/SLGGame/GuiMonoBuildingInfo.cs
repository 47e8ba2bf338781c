/*
 * Describes the Win_BuildingInfo window: name, description and icon, two fixed info text pairs
 * with their containers, a level slider with progress text, a grid and title arrays.
 */
using UnityEngine.UI;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public class GuiMonoBuildingInfo : _AALBasicUIWndMono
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
				return "Win_BuildingInfo";
			}
		}

		public GameObject closeBtn;
		public Text buildingName;
		public Text buildingDes;
		public Text infoContext0;
		public Text infoNum0;
		public Text infoContext1;
		public Text infoNum1;
		public Image buildingIcon;
		public Slider levelSlider;
		public Text levelProgress;
		public GameObject info0;
		public GameObject info1;
		public GuiMonoBuildingInfoGrid infoGrid;
		/// <summary>
		/// titleTxtList and titleGoList are separate arrays, and nothing here enforces equal
		/// lengths.
		/// </summary>
		public Text[] titleTxtList;
		public GameObject[] titleGoList;
	}
}
