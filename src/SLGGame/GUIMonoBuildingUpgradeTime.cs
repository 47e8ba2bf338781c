/*
 * Holds the references of a window whose only instance field is a list of timer rows, each with
 * its own text, slider and buttons.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

namespace SLGGame
{
	public class GUIMonoBuildingUpgradeTime : _AALBasicUIWndMono{
		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}
		
		public static string objName {
			get {
				return "Win_BuildingUpgradeTime";
			}
		}

		public List<GUIMonoBuildingUpgradeTimeItem> itemList;
	}
}
