/*
 * Links an army tab's EnumArmyKindType to its select, selected and button objects.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHeroArmyTab : _AALBasicUIWndMono
	{
		public SLGGame.RefData.EnumArmyKindType armyType;
		//-- 该组件所属 ui 的属性
		public GameObject goSelect;
		public GameObject goSelected;
		public GameObject goBtn;
	}
}
