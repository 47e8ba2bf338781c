/*
 * Widget references for one skill button: detail button, icon and select images, and name text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHeroSkill : _AALBasicUIWndMono
	{
		//-- 该组件所属 ui 的属性
		public GameObject btnDetail;
		public Image imgIcon;
		public Image imgSelect;
		public Text txtName;
	}
}
