/*
 * Holds the confirm button and cancleMenu objects for the EditMapConfirm window in ui/ui_game; it
 * has no behavior.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class CityBuildGuiMonoBuildingCreate : _AALBasicUIWndMono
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
				return "EditMapConfirm";
			}
		}

		public GameObject confirmBtn;
		public GameObject cancleMenu;
	}
}
