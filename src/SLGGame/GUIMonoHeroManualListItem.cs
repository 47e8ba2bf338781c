/*
 * Widget references for one manual grid cell: a backpack item view, merge object, style, camp and
 * level background images, level and count texts, and a go button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoHeroManualListItem : _TALUGUIMonoGridItem
	{
		public GUIMonoBackpackItem monoItem;
		public GameObject goMerge;
		public Image imgStyle;
		public Image imgCamp;
		public Image imgBglv;
		public Text txtLevel;
		public Text txtNum;
        public GameObject btnGo;
	}
}
