/*
 * Shows one hero skill: its name and icon from SkillLevelTable, plus a detail button that opens a
 * tooltip for that skill level. SetHeroSkill looks up the id and stores the row for the tooltip.
 * An unknown id hides the sub-window and keeps any previously stored row.
 */
using GarvaFen;
using System;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
	public class GUIWndSubHeroSkill : _ATALBasicUISubWnd<GUIMonoSubHeroSkill>
	{
		private WCGGuiWndSprite _m_wIcon;

		/// <summary>
		/// Set only by a successful SetHeroSkill. The tooltip passes it as it is, so it is null
		/// before the first success.
		/// </summary>
		private RefData.SkillLevel _m_vSkillLevel;

		public GUIWndSubHeroSkill(GUIMonoSubHeroSkill _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null == base.wnd)
			{
				return;
			}
			if (null != base.wnd.imgIcon)
			{
				this._m_wIcon = new WCGGuiWndSprite(base.wnd.imgIcon);
			}
			ALUGUICommon.combineBtnClick(base.wnd.btnDetail, new Action<GameObject>(this.OnClickBtnDetail));
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if (this._m_wIcon != null)
			{
				this._m_wIcon.discardTexture();
			}
		}

		protected override void _onDiscard()
		{
			if (this._m_wIcon != null)
			{
				this._m_wIcon.discard();
			}
			this._m_wIcon = null;
		}
        private void OnClickBtnDetail(GameObject _obj)
        {
            // Enables the clicked object, then anchors the tooltip above the detail button.
            ALUGUICommon.setGameObjEnable(_obj, true);
            Singleton<ItemToolTips>.instance.ShowItemTips(base.wnd.btnDetail, UGUISide.Top, this._m_vSkillLevel);
        }

		public void SetHeroSkill(long _skillIdId)
		{
			// The long id is cast to int for both the check and the fetch.
			if (SkillLevelTable.ContainsKey((int)_skillIdId))
			{
				RefData.SkillLevel skillLevel = SkillLevelTable.SkillLevelsByKey((int)_skillIdId);
				this._m_vSkillLevel = skillLevel;
				ALUGUICommon.setLabelTxt(base.wnd.txtName, SLGLanguageSqlite.instance.getLanguage(skillLevel.Name), 0);
				if (this._m_wIcon != null)
				{
					// Only the first icon entry of the skill is shown.
					this._m_wIcon.setTexture(skillLevel.Icon(0).Value.MainId, skillLevel.Icon(0).Value.SubId);
				}
			}
			else
			{
				this.hideWnd();
			}
		}
	}
}
