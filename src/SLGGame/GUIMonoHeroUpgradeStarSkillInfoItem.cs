/*
 * Widget references for one skill entry: name text, content text and icon.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoHeroUpgradeStarSkillInfoItem: _AALBasicUIWndMono
	{
		public Text txtSkillName;
		public Text txtContent;
		public Image imgIcon;
	}
}
