/*
 * Widget references for one hero list grid cell; the same as GUIMonoHeroIconListItem but with
 * goStatus in place of goRedIcon.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoHeroListItem : _TALUGUIMonoGridItem
	{
		public GameObject btnSelect;
		public GameObject goSelect;
		public GUIMonoHeroIconItem monoHeroIconItem;
		public Image imgStyle;
		public Image imgCamp;
		public Text txtPower;
		public GameObject goStatus;
	}
}
