/*
 * Holds the references of the speed-up window: a close button, title, level, building and time
 * texts, a progress slider and a grid of speed-up items.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoSpeedUp : GarvaFen._AALBasicUIWndMono {
		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}

		public static string objName {
			get {
				return "Win_SpeedUp";
			}
		}

		public GameObject closeBtn;

		public Text winName;
		public Text currentLevel;
		public Text buildingName;
		public Text timeTxt;

		public Slider progressSlider;

		public GuiMonoSpeedUpGrid listGird;
	}
}
