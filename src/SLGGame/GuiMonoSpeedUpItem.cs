/*
 * Holds one speed-up option row: a backpack item view, description, name and gold cost texts, icon
 * and state objects, and continuity, diamond and free buttons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoSpeedUpItem : GarvaFen._TALUGUIMonoGridItem {
		public GUIMonoBackpackItem item;

		public Text itemDes;
		public Text itemName;
		public Text goldCost;

		public GameObject parentGo;
		public GameObject diamondIconGo;
		public GameObject freeIconGo;
		public GameObject itemIconGo;
		public GameObject numGo;
		public GameObject doneBtn;
		public GameObject freeLockGo;
		public GameObject freeetxtGo;

		public GameObject continuityBtn;
		public GameObject diamondSpeedBtn;
		public GameObject freeBtn;
	}	
}
