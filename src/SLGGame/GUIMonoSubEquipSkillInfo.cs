/*
 * Widget references for an equipment skill entry: name and description texts and a list of star
 * objects.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubEquipSkillInfo: _AALBasicUIWndMono
	{

		//-- 该组件提供的属性
		public Text txtSkillName;
		public Text txtSkillDesc;
		public List<GameObject> goStars;

    }
}
