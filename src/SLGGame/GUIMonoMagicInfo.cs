/*
 * Holds the references of the magic info window: close and confirm buttons, and texts for the
 * description, time and price. It has no logic.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoMagicInfo : GarvaFen._AALBasicUIWndMono {

		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}

		public static string objName {
			get {
				return "Win_MagicInfo";
			}
		}

		public GameObject btnClose;
		public GameObject btnSure;

		public Text txtDes;
		public Text txtTime;
		public Text txtPrice;
	}
}
