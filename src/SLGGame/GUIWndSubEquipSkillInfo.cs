/*
 * SetData looks up the skill-level row by _skillId, fills its description with the row's
 * arguments, shows the name with its level and lights the star markers; the lifecycle hooks do
 * nothing.
 */
using GarvaFen;
using UnityEngine.UI;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class GUIWndSubEquipSkillInfo : _ATALBasicUISubWnd<GUIMonoSubEquipSkillInfo>
	{
		public GUIWndSubEquipSkillInfo(GUIMonoSubEquipSkillInfo _wnd)
		: base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
		}

		public void SetData(int _starLevel, int _skillId)
		{
			RefData.SkillLevel skillLevel = RefData.SkillLevelTable.SkillLevelsByKey(_skillId);
			// Each argument becomes a string for {0}, {1} and so on in Desc, which is used
			// untranslated, unlike Name.
			string[] descArgs = new string[skillLevel.DescArgsLength];
			for (int i = 0; i < skillLevel.DescArgsLength; i++)
			{
				descArgs[i] = skillLevel.DescArgs(i).ToString();
			}
			ALUGUICommon.setLabelTxt(wnd.txtSkillDesc, string.Format(skillLevel.Desc, descArgs));
			ALUGUICommon.setLabelTxt(wnd.txtSkillName, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(skillLevel.Name), SLGLanguageSqlite.instance.GetLanguage("Level1"), skillLevel.Level));
			// Star j is shown when j < _starLevel; 3 lights stars 0 to 2, and 0 hides them all.
			for (int j = 0; j < wnd.goStars.Count; j++)
			{
				ALUGUICommon.setGameObjEnable(wnd.goStars[j], j < _starLevel);
			}
		}
	}
}
