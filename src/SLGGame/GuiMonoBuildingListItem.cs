/*
 * Holds one row of the building list grid: name and level texts, state and time texts, an icon, an
 * arrow, a progress slider, and selection and button objects.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoBuildingListItem : GarvaFen._TALUGUIMonoGridItem {
		
		public Text buildingName;
		public Text currentLevel;
		public Text upgradeLevel;
		public Text updgradeStateTxt;
		public Text timeTxt;
		public Text needTimeTxt;
		
		public Image icon;
		public Image arrow;
		
		public Slider progress;
		
		public GameObject itemBtn;
		public GameObject itemSelect;
		
		public GameObject progressGo;
		public GameObject needTimeGo;
	}
}
