/*
 * Holds the references of the speed-up item use window: a backpack item view, current and total
 * count texts, a count slider with minus and add buttons, and a speed button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoSpeedUpItemUse : GarvaFen._AALBasicUIWndMono
	{
		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}
		
		public static string objName {
			get {
				return "Win_SpeedUpItemUse";
			}
		}

		public GameObject closeBtn;

		public Text freeDes;
		public GUIMonoBackpackItem item;
		public Text currentNum;
		public Text totalNum;
		public Text upgradeTime;
		public Slider numSlider;
		public GameObject minusBtn;
		public GameObject addBtn;
		public GameObject speedBtn;
	}
}
